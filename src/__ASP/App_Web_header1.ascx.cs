/*
 * Renders the site header as fixed markup: on framework initialization, after the base setup,
 * __BuildControlTree adds a single literal HTML block holding the heading and tagline.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;

    // The site's header user control (~/Header1.ascx): the site's name.
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class header1_ascx : System.Web.UI.UserControl {

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(header1_ascx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            // The string goes out verbatim, with nothing data-bound, so the heading and tagline
            // change only by editing this literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div id=\"header\">\r\n\t<h1>Clinic Portal</h1>\r\n\t<p>Hospital booking online</p>\r\n</div>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
