/*
 * Renders a test-room home card: an eui-home-card tag helper wraps a row of three counters (Y, W
 * and K test rooms, each shown as 0 over localized labels), an empty dropdown menu and an empty
 * chart container. ExecuteAsync opens a tag helper scope and registers the card body as a deferred
 * callback. It then sets the helper's Title from a localized string and its style from
 * Model.Style, runs the helper, writes its output and closes the scope. The lazy scope manager,
 * execution context and string buffer are shared fields, so each Begin must be matched by one End.
 */
#pragma warning disable 1591
namespace AspNetCoreGeneratedDocument
{
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"51d196d16706729bc9d6c518538974da523de499294afb7b0dfa42e2e105998e", @"/Components/TestRoomHomeWidget/Default.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Components/TestRoomHomeWidget/Default.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Components_TestRoomHomeWidget_Default : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<Zalvotia.Ics.TestRoom.Web.Components.TestRoomHomeWidget.TestRoomHomeWidgetViewModel>
    {
        /// <summary>
        /// Holds the card element's context from Begin until End, which replaces it with the
        /// context End returns.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Receives the title text captured between BeginWriteTagHelperAttribute and
        /// EndWriteTagHelperAttribute, before it is passed to Title.
        /// </summary>
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Built on first access with the page's StartTagHelperWritingScope and
        /// EndTagHelperWritingScope delegates, then reused, so Begin and End act on the same scope
        /// stack.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// A new card helper is stored here on each ExecuteAsync call.
        /// </summary>
        private global::Zalvotia.Ics.Theme.Home.TagHelpers.EuiHomeCardTagHelper __Zalvotia_Ics_Theme_Home_TagHelpers_EuiHomeCardTagHelper;
        #pragma warning restore 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The lambda does not run here; it supplies the child content only when the helper or
            // SetOutputContentAsync asks for it.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("eui-home-card", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "51d196d16706729bc9d6c518538974da523de499294afb7b0dfa42e2e105998e3611", async() => {
                // Each count div holds a literal 0, and no code in this page changes it.
                WriteLiteral("\n    <div class=\"row text-center text-white\" id=\"TestRoomHomeWidget\">\n        <div class=\"col\">\n            <div class=\"quality-today-count-yrecord\" style=\"font-size:1.5rem\">0</div>\n            <div>");
                Write((object)(L["Menu:TestRoomY"]));
                WriteLiteral("</div>\n            <div>");
                // The same TodayTestCount label appears under all three counters, so only the
                // label above each one tells them apart.
                Write((object)(L["TodayTestCount"]));
                WriteLiteral("</div>\n        </div>\n        <div class=\"col\">\n            <div class=\"quality-today-count-wrecord\" style=\"font-size:1.5rem\">0</div>\n            <div>");
                Write((object)(L["Menu:TestRoomW"]));
                WriteLiteral("</div>\n            <div>");
                Write((object)(L["TodayTestCount"]));
                WriteLiteral("</div>\n        </div>\n        <div class=\"col\">\n            <div class=\"quality-today-count-blend\" style=\"font-size:1.5rem\">0</div>\n            <div>");
                Write((object)(L["Menu:TestRoomK"]));
                WriteLiteral("</div>\n            <div>");
                Write((object)(L["TodayTestCount"]));
                // The dropdown menu and the TestRoomChart div are written with no items or
                // content.
                WriteLiteral("</div>\n        </div>\n    </div>\n\n    <div style=\"position:absolute;z-index:9999;\">\n        <div class=\"dropdown\" id=\"TestRoomHomeWidgetTypeDropdown\">\n            <a href=\"javascript:;\" class=\"dropdown-toggle\" type=\"button\" id=\"TestRoomHomeWidgetMenuButton\" data-toggle=\"dropdown\" aria-expanded=\"false\"> </a>\n            <div class=\"dropdown-menu\" aria-labelledby=\"TestRoomHomeWidgetMenuButton\"></div>\n        </div>\n    </div>\n    <div style=\"background:#fff;height:10rem\" id=\"TestRoomChart\"></div>\n");
            }
            );
            // The helper is added to the context before its attributes are set, so the runner
            // processes it with them.
            __Zalvotia_Ics_Theme_Home_TagHelpers_EuiHomeCardTagHelper = CreateTagHelper<global::Zalvotia.Ics.Theme.Home.TagHelpers.EuiHomeCardTagHelper>();
            __tagHelperExecutionContext.Add(__Zalvotia_Ics_Theme_Home_TagHelpers_EuiHomeCardTagHelper);
            BeginWriteTagHelperAttribute();
            // Value gives the plain localized string, and it is written into the capture buffer
            // rather than the page.
            WriteLiteral(L["Menu:TestRoom"].Value);
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __Zalvotia_Ics_Theme_Home_TagHelpers_EuiHomeCardTagHelper.Title = __tagHelperStringValueBuffer;
            // The title is also recorded in the context's attribute list as a double-quoted
            // attribute.
            __tagHelperExecutionContext.AddTagHelperAttribute("title", __Zalvotia_Ics_Theme_Home_TagHelpers_EuiHomeCardTagHelper.Title, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // The count of 1 matches the single AddHtmlAttributeValue call that follows, which
            // supplies Model.Style as the whole style value.
            BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "style", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            AddHtmlAttributeValue("", 315, Model.Style, 315, 12, false);
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            // The runner initializes and processes every helper added to the context.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext).ConfigureAwait(false);
            // The body is rendered only if the helper left the content unmodified, and then it
            // becomes the element's content.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync().ConfigureAwait(false);
            }
            Write(__tagHelperExecutionContext.Output);
            // End pops this scope, so it must follow the Write of this element's output.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
        }
        #pragma warning disable 1998
        /// <summary>
        /// The injected properties are set before ExecuteAsync runs, and L supplies every label and
        /// the card title.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Localization.IHtmlLocalizer<global::Zalvotia.Ics.TestRoom.Localization.TestRoomResource> L { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<Zalvotia.Ics.TestRoom.Web.Components.TestRoomHomeWidget.TestRoomHomeWidgetViewModel> Html { get; private set; }
        /// <summary>
        /// One runner is created for each page instance and used for the card element.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
    }
}
#pragma warning restore 1591
