// Stand-in for the Silverlight browser plug-in: it creates the application and runs it, writing the page to standard output.
new SilverlightApplication.App().Run(System.Console.Out);
