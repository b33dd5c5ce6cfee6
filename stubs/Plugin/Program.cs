// Stand-in for the Silverlight browser plug-in: it runs the application, writing the page to standard output.
new SilverlightApplication.App().Run(System.Console.Out);
