/*
 * Builds the control tree for the sucess_outdoor page at run time. A factory method creates the
 * page object. The constructor loads shared static data the first time an instance is made.
 * FrameworkInitialize then turns the markup into controls before the page lifecycle runs: the
 * doctype text, a head with a title and five stylesheet links, and a posting form holding the
 * header user control, two slices of stored page text around a link button, and the footer.
 * Controls that have fields in the base class (Header1_1, LinkButton1, Footer1, Form1) are
 * assigned here so the code-behind can use them.
 */
namespace __ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    using ASP;

    /// <summary>
    /// Holds one static factory method that returns a new page instance; the private constructor
    /// keeps this class itself from being instantiated.
    /// </summary>
    internal class FastObjectFactory_app_web_sucess_outdoor_aspx_cdcab7d2 {
        private FastObjectFactory_app_web_sucess_outdoor_aspx_cdcab7d2() {
        }
        /// <summary>
        /// Each call returns a fresh page object, so per-request page state is never shared through
        /// this method.
        /// </summary>
        private static object Create_ASP_sucess_outdoor_aspx() {
            return new ASP.sucess_outdoor_aspx();
        }
    }
}
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    #line 1 "sucess_outdoor.aspx"
    using sucess_payment;
    
    #line default
    #line hidden
    
    
    /// <summary>
    /// The page type inherits the fields and event handlers of sucess_outdoor and also serves as
    /// the HTTP handler for the request.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class sucess_outdoor_aspx : global::sucess_outdoor, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance; once true, later constructions skip loading the resource and
        /// the dependency list.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Text read from the type's string resource; FrameworkInitialize points each page at it so
        /// the resource-based literal controls can take their markup out of it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the files this page depends on, added to each instance so the runtime
        /// tracks changes to any of them.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public sucess_outdoor_aspx() {
            string[] dependencies;
            // The app-relative path is set first, before any other work in the constructor.
            this.AppRelativeVirtualPath = "~/sucess_outdoor.aspx";
            // Only the first constructed instance loads the resource and builds the dependency
            // list; the flag is set after both statics are assigned.
            if ((global::ASP.sucess_outdoor_aspx.@__initialized == false)) {
                global::ASP.sucess_outdoor_aspx.@__stringResource = this.ReadStringResource();
                // Six entries: the page markup and its code file, plus the header and footer user
                // controls with their code files.
                dependencies = new string[6];
                dependencies[0] = "~/sucess_outdoor.aspx";
                dependencies[1] = "~/sucess_outdoor.aspx.cs";
                dependencies[2] = "~/Header1.ascx";
                dependencies[3] = "~/Header1.ascx.cs";
                dependencies[4] = "~/Footer.ascx";
                dependencies[5] = "~/Footer.ascx.cs";
                global::ASP.sucess_outdoor_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.sucess_outdoor_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 is about 347 days (30000000 / 86400); it is
            // set on every construction, not just the first.
            this.Server.ScriptTimeout = 30000000;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            #line 1 "sucess_outdoor.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Success OutDoor"));

            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            #line 1 "sucess_outdoor.aspx"

            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("href", "style/corporatestyle.css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            #line 1 "sucess_outdoor.aspx"
            
            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("href", "style/corporatestylefriend.css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            #line 1 "sucess_outdoor.aspx"

            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("href", "style/style.css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "StyleSheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            #line 1 "sucess_outdoor.aspx"

            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("href", "style/style1.css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "StyleSheet");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            #line 1 "sucess_outdoor.aspx"

            #line default
            #line hidden
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("href", "style/dhtmlwindow.css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The "head" argument is the tag name the control renders.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(@__ctrl1);

            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();

            @__parser.AddParsedSubObject(@__ctrl2);

            System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control5();

            @__parser.AddParsedSubObject(@__ctrl3);

            System.Web.UI.HtmlControls.HtmlLink @__ctrl4 = this.@__BuildControl__control6();

            @__parser.AddParsedSubObject(@__ctrl4);

            System.Web.UI.HtmlControls.HtmlLink @__ctrl5 = this.@__BuildControl__control7();

            @__parser.AddParsedSubObject(@__ctrl5);

            System.Web.UI.HtmlControls.HtmlLink @__ctrl6 = this.@__BuildControl__control8();

            @__parser.AddParsedSubObject(@__ctrl6);

            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private header1_ascx @__BuildControlHeader1_1() {
            header1_ascx @__ctrl;

            @__ctrl = new header1_ascx();

            this.Header1_1 = @__ctrl;

            // InitializeAsUserControl sets the control up against this page before the ID below is
            // given.
            @__ctrl.InitializeAsUserControl(this.Page);

            @__ctrl.ID = "Header1_1";

            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkButton1() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();

            this.LinkButton1 = @__ctrl;

            // The theme skin is applied before the explicit values below, so those values override
            // anything the skin sets.
            @__ctrl.ApplyStyleSheetSkin(this.Page);

            @__ctrl.ID = "LinkButton1";

            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Pixel);

            @__ctrl.Font.Bold = true;

            @__ctrl.Font.Names = new string[] {
                    "Verdana"};

            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(10D, System.Web.UI.WebControls.UnitType.Point));

            @__ctrl.ForeColor = System.Drawing.Color.Blue;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Click Here"));
            // Attached at build time, so a postback from this button reaches LinkButton1_Click,
            // while Page_Load skips its work because IsPostBack is true.
            @__ctrl.Click += new System.EventHandler(this.LinkButton1_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private footer_ascx @__BuildControlFooter1() {
            footer_ascx @__ctrl;

            @__ctrl = new footer_ascx();

            this.Footer1 = @__ctrl;

            @__ctrl.InitializeAsUserControl(this.Page);

            @__ctrl.ID = "Footer1";

            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();

            this.Form1 = @__ctrl;

            @__ctrl.ID = "Form1";

            // The form posts back to the page, which is what lets the link button raise its Click
            // event on the server.
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<div align=\"center\">\r\n            "));

            header1_ascx @__ctrl1 = this.@__BuildControlHeader1_1();

            @__parser.AddParsedSubObject(@__ctrl1);

            // Takes characters 0 to 1295 of the string resource (offset 0, length 1296); the third
            // argument marks the slice as ASCII.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1296, true));

            System.Web.UI.WebControls.LinkButton @__ctrl2 = this.@__BuildControlLinkButton1();

            @__parser.AddParsedSubObject(@__ctrl2);

            // The second slice starts where the first ended, at offset 1296, and runs 1507
            // characters, through offset 2802.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1296, 1507, true));

            footer_ascx @__ctrl3 = this.@__BuildControlFooter1();

            @__parser.AddParsedSubObject(@__ctrl3);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</div>\r\n\t\t"));

            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(sucess_outdoor_aspx @__ctrl) {
            // Runs first, before any child control is created.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3" +
                    ".org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/199" +
                    "9/xhtml\" >\r\n"));

            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();

            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body >\r\n\t\t<script language=\"javascript\" src=\"Jsscript/ajax.js\">\t      \r\n\t\t</" +
                    "script>\r\n\t\t"));

            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlForm1();

            @__parser.AddParsedSubObject(@__ctrl2);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.sucess_outdoor_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.sucess_outdoor_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when first read and values that look like markup raise an exception.
            this.Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 2130551674;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
