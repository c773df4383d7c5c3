/*
 * Renders table cells for up to three KDetailDto rows, writing one row's Index, Load or Stress
 * value into the page output between fixed whitespace literals. A DetailRowScope instance holds
 * the three row objects and the owning page. Its methods only read those fields and append text,
 * so the fields must be assigned before any write method runs. A null row produces padding
 * whitespace only, not an error.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.RazorPages;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Zalvotia.Ics.TestRoom.Records.Dtos;

    internal sealed partial class Pages_TestRoom_Records_KRecord_DetailModal___复制 : Page
    {
        private sealed class DetailRowScope
        {
            /// <summary>
            /// First-level row: only its Load and Stress are written, since no first-level Index
            /// writer exists here.
            /// </summary>
            public KDetailDto yItem1;
            public KDetailDto zItem;
            public KDetailDto yItem2;
            /// <summary>
            /// Every method writes through this field, so a null Page throws NullReferenceException
            /// on that method's first WriteLiteral.
            /// </summary>
            public Pages_TestRoom_Records_KRecord_DetailModal___复制 Page;

            /// <summary>
            /// Marked async but never awaits, so it runs to completion synchronously and returns an
            /// already completed task. The literals before and after the value keep the surrounding
            /// markup's indentation.
            /// </summary>
            internal async Task WriteFirstLevelLoadAsync()
            {
                Page.WriteLiteral("\r\n                                ");
                // The object cast lets the empty string and the property type share one
                // conditional type. Write, unlike WriteLiteral, HTML-encodes the value, so with
                // yItem1 null only the surrounding whitespace is emitted.
                Page.Write(yItem1 == null ? "" : (object)yItem1.Load);
                Page.WriteLiteral("\r\n                            ");
            }

            internal async Task WriteFirstLevelStressAsync()
            {
                Page.WriteLiteral("\r\n                                ");
                Page.Write(yItem1 == null ? "" : (object)yItem1.Stress);
                Page.WriteLiteral("\r\n                            ");
            }

            internal async Task WriteSecondLevelIndexAsync()
            {
                Page.WriteLiteral("\r\n                                ");
                // This follows the first-level pattern but reads zItem: when zItem is null, an
                // empty string is written between the two literals.
                Page.Write(zItem == null ? "" : (object)zItem.Index);
                Page.WriteLiteral("\r\n                            ");
            }

            internal async Task WriteSecondLevelLoadAsync()
            {
                Page.WriteLiteral("\r\n                                ");
                Page.Write(zItem == null ? "" : (object)zItem.Load);
                Page.WriteLiteral("\r\n                            ");
            }

            internal async Task WriteSecondLevelStressAsync()
            {
                Page.WriteLiteral("\r\n                                ");
                Page.Write(zItem == null ? "" : (object)zItem.Stress);
                Page.WriteLiteral("\r\n                            ");
            }

            internal async Task WriteThirdLevelIndexAsync()
            {
                Page.WriteLiteral("\r\n                                ");
                Page.Write(yItem2 == null ? "" : (object)yItem2.Index);
                Page.WriteLiteral("\r\n                            ");
            }

            internal async Task WriteThirdLevelLoadAsync()
            {
                Page.WriteLiteral("\r\n                                ");
                Page.Write(yItem2 == null ? "" : (object)yItem2.Load);
                Page.WriteLiteral("\r\n                            ");
            }

            internal async Task WriteThirdLevelStressAsync()
            {
                Page.WriteLiteral("\r\n                                ");
                Page.Write(yItem2 == null ? "" : (object)yItem2.Stress);
                Page.WriteLiteral("\r\n                            ");
            }
        }
    }
}
#pragma warning restore 1591
