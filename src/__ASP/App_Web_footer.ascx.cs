/*
 * Renders the site footer as static markup: FrameworkInitialize runs the base setup, then
 * __BuildControlTree adds one literal HTML block as the control's child.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;

    // The site's footer user control (~/Footer.ascx).
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class footer_ascx : System.Web.UI.UserControl {

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(footer_ascx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            // The literal is emitted verbatim with no encoding or server tags, so footer text
            // changes are made by editing this string.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div id=\"footer\">\r\n\t<p>Clinic Portal - hospital booking online</p>\r\n</div>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
