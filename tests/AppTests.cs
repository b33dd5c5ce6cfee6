/*
 * Runs the app through the stub plug-in and compares the written page. It checks that an unhandled
 * throw from a queued action is reported to standard error as one line of script while the page
 * still comes out whole. It also checks Customer's change notifications and the flat collection
 * data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using SilverlightApplication;
using Xunit;

namespace Tests
{
    // One class, so the tests sharing standard error and the dispatcher never run at once.
    public class AppTests
    {
        /// <summary>
        /// Each of First, Second and Last is followed by SubItem1 to SubItem3 indented two spaces,
        /// the extra indent that RadTreeView gives an expanded item's children.
        /// </summary>
        private static readonly string Page = string.Concat(new[] { "First", "Second", "Last" }.Select(n => n + "\n  SubItem1\n  SubItem2\n  SubItem3\n"));

        [Fact]
        public void StartShowsTheTreeExpanded()
        {
            StringWriter screen = new StringWriter();
            new App().Run(screen);
            Assert.Equal(Page, screen.ToString());
        }

        [Fact]
        public void UnhandledErrorIsReportedToThePageAndTheAppGoesOn()
        {
            // Queued before Run, so Guard runs it after the page loads.
            Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("a\\b \"c\"\nd"));
            StringWriter error = new StringWriter();
            Console.SetError(error);
            StringWriter screen = new StringWriter();
            new App().Run(screen);
            // The backslash is doubled, the double quotes become single and the newline is written
            // as \n, then the stack trace follows.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a\\\\b 'c'\\nd   at ", error.ToString());
            Assert.EndsWith("\");\n", error.ToString());
            // One newline in all, so the report is a single line.
            Assert.Equal(1, error.ToString().Count(c => c == '\n'));
            Assert.Equal(Page, screen.ToString());
        }

        [Fact]
        public void CustomerRaisesPropertyChanged()
        {
            Customer customer = new Customer { Name = "First", Address = "Street", SubItems = new List<Customer>() };
            Assert.Equal("First", customer.ToString());
            List<string> changed = new List<string>();
            customer.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            customer.Name = "Second";
            customer.Address = "Road";
            customer.SubItems = new List<Customer>();
            Assert.Equal(new[] { "Name", "Address", "SubItems" }, changed);
        }

        [Fact]
        public void CollectionDataIsFlat()
        {
            IEnumerable<Customer> customers = new CurrentDataContext().CollectionData;
            Assert.Equal(new[] { "First", "Second", "Last" }, customers.Select(c => c.Name));
            Assert.All(customers, c => Assert.Empty(c.SubItems));
        }
    }
}
