/*
 * Builds DevExpress printing links that draw the header and footer of a menu request form as rows
 * of bordered text cells for Excel output. Each row method returns an array of ExcelExportCell
 * whose widths are fractions of the page's client width. AdjustCells turns those widths into left
 * offsets, and a private TextLink draws the row as TextBricks when its detail area is created.
 * CreateHeader stacks the fixed header rows, one row per session and a totals row into a
 * CompositeLink; CreateFooter does the same for the signature rows. All rows share the three
 * static fonts and the row-height constant.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using Brarovo.UI.Production;

namespace Brarovo.UI.MenuRequest
{    
    /// <summary>
    /// Each row method returns cells already positioned by AdjustCells. The header rows share one
    /// column grid, so changing a width in one row means shifting the matching widths in every
    /// other header row, or borders stop lining up.
    /// </summary>
    public class MenuRequestExcelExportHelper
    {
        /// <summary>
        /// Ширина одной ячейки при выводе в Excel
        /// </summary>
        private const float ExcelSingleCellWidth = 0.1f;
        /// <summary>
        /// Created once and shared by every cell that names them. The size constants are
        /// compile-time values, so declaring them further down does not matter. Rows that need
        /// italic or bold build a new Font from these on each call.
        /// </summary>
        private static readonly Font bigFont    = new Font(FontName, BigFontSize);
        private static readonly Font mediumFont = new Font(FontName, MediumFontSize);
        private static readonly Font smallFont  = new Font(FontName, SmallFontSize);

        private const string FontName         = "Arial";
        private const float  BigFontSize      = 10;
        private const float  MediumFontSize   = 8;
        private const float  SmallFontSize    = 6;
        /// <summary>
        /// Points per unit of ExcelExportCell.Height: Height 2 gives 2 * 16.02148 = 32.04296, and
        /// Height 4 gives 64.08592.
        /// </summary>
        private const float  RowHight         = 16.02148f; //высота строки
        /// <summary>
        /// Text measured in place of a blank cell's text when its Height is 0, so an empty cell
        /// still gets one line's height.
        /// </summary>
        private const string ReferenceForHight = "A";

        /// <summary>
        /// Exposes the same shared medium Font instance that most labels here use.
        /// </summary>
        public static Font MediumFont { get { return mediumFont; } }

        /// <summary>
        /// Each Links.Add call adds one row, and rows appear top to bottom in the order they are
        /// added: eight fixed rows, one row for each entry of dataModel.Sessions, then the totals
        /// row. Each call creates its own new PrintingSystem.
        /// </summary>
        public static CompositeLink CreateHeader(MenuRequestDataModel dataModel)
        {
            var result = new CompositeLink(new PrintingSystem());
            // The fixed rows pass true, which sets XlsExportNativeFormat to False on their bricks.
            result.Links.Add(new TextLink(HeaderRow1(), true));
            result.Links.Add(new TextLink(HeaderRow2(dataModel.LeaderName, dataModel.DocumentNumber), true));
            result.Links.Add(new TextLink(HeaderRow3(), true));
            result.Links.Add(new TextLink(HeaderRow4(dataModel.Date), true));
            // BusinessCode ends up in the bordered code box at the right edge of the row
            // (2.3–2.5).
            result.Links.Add(new TextLink(HeaderRow5(dataModel.Organization, dataModel.BusinessCode), true));
            result.Links.Add(new TextLink(HeaderRow6(dataModel.Department), true));
            result.Links.Add(new TextLink(HeaderRow7(dataModel.ResponsiblePerson), true));
            result.Links.Add(new TextLink(HeaderRow8(), true));

            // Running total kept as a decimal. When Sessions is empty, it stays 0 and the totals
            // row shows "0".
            var totalCost = 0m;

            foreach (var session in dataModel.Sessions)
            {
                // Example: Cost 150.5 and PeopleAmount 3 give 451.5, which is then added to
                // totalCost.
                var sessionCost = session.Cost * session.PeopleAmount;
                totalCost += sessionCost;

                // Session rows pass false, which leaves XlsExportNativeFormat at Default. Numbers
                // are written with the invariant culture, so 451.5 stays "451.5" on any locale.
                // The same sessionCost fills both the planned-total column and the actual-total
                // column.
                result.Links.Add(new TextLink(HeaderRow8(session.Name, session.Cost.ToString(System.Globalization.CultureInfo.InvariantCulture), session.PeopleAmount.ToString(System.Globalization.CultureInfo.InvariantCulture), sessionCost.ToString(System.Globalization.CultureInfo.InvariantCulture), sessionCost.ToString(System.Globalization.CultureInfo.InvariantCulture)), false)); 
            }

            // The grand total also fills both total columns, directly under the per-session totals
            // at 0.6–0.8 and 0.8–1.0 of page width.
            result.Links.Add(new TextLink(HeaderRow9(totalCost.ToString(System.Globalization.CultureInfo.InvariantCulture), totalCost.ToString(System.Globalization.CultureInfo.InvariantCulture)), true));
            return result;
        }

        /// <summary>
        /// Needs no data. It stacks two rows of labels with underlines, each followed by its
        /// caption row, in a new PrintingSystem.
        /// </summary>
        public static CompositeLink CreateFooter()
        {
            var result = new CompositeLink(new PrintingSystem());
            result.Links.Add(new TextLink(FooterRow1(), true));
            result.Links.Add(new TextLink(FooterRow2(), true));
            result.Links.Add(new TextLink(FooterRow3(), true));
            result.Links.Add(new TextLink(FooterRow4(), true));

            return result;
        }

        /// <summary>
        /// Each right-aligned, bottom-aligned label sits before a 0.4-wide cell with only a bottom
        /// border, which draws the line to sign on. 0.1 blanks separate the pairs. Lefts come out
        /// as 0, 0.2, 0.6, 0.7, 0.9, 1.3, 1.4 and 1.7.
        /// </summary>
        private static ExcelExportCell[] FooterRow1()
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperAccountant)             {Width = 0.2f, Sides = BorderSide.None, Height = 2, Font = mediumFont, Alignment = HorzAlignment.Far, VAlignment = VertAlignment.Bottom},
                new ExcelExportCell(string.Empty)                          {Width = 0.4f, Sides = BorderSide.Bottom, Height = 2},
                new ExcelExportCell(string.Empty)                          {Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperChef)               {Width = 0.2f, Sides = BorderSide.None, Height = 2, Font = mediumFont, Alignment = HorzAlignment.Far, VAlignment = VertAlignment.Bottom},
                new ExcelExportCell(string.Empty)                          {Width = 0.4f, Sides = BorderSide.Bottom, Height = 2},
                new ExcelExportCell(string.Empty)                          {Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelpeResponsibleExecutor) {Width = 0.3f, Sides = BorderSide.None, Height = 2, Font = mediumFont, Alignment = HorzAlignment.Far, VAlignment = VertAlignment.Bottom},
                new ExcelExportCell(string.Empty)                          {Width = 0.4f, Sides = BorderSide.Bottom, Height = 2}
            });
        }

        /// <summary>
        /// Caption row for FooterRow1. The leading blanks are 0.2, 0.2 and 0.3 wide, so each
        /// signature/full-name caption pair starts at the left edge of an underline above it (0.2,
        /// 0.9 and 1.7).
        /// </summary>
        private static ExcelExportCell[] FooterRow2()
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(string.Empty)                          {Width = 0.2f, Sides = BorderSide.None, Height = 1},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignature)          {Width = 0.2f, Sides = BorderSide.None, Height = 1, Font = smallFont, Alignment = HorzAlignment.Center},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignatureFullName)  {Width = 0.3f, Sides = BorderSide.None, Height = 1, Font = smallFont, Alignment = HorzAlignment.Near},
                new ExcelExportCell(string.Empty)                          {Width = 0.2f, Sides = BorderSide.None, Height = 1},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignature)          {Width = 0.2f, Sides = BorderSide.None, Height = 1, Font = smallFont, Alignment = HorzAlignment.Center},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignatureFullName)  {Width = 0.3f, Sides = BorderSide.None, Height = 1, Font = smallFont, Alignment = HorzAlignment.Near},
                new ExcelExportCell(string.Empty)                          {Width = 0.3f, Sides = BorderSide.None, Height = 1},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignature)          {Width = 0.2f, Sides = BorderSide.None, Height = 1, Font = smallFont, Alignment = HorzAlignment.Center},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignatureFullName)  {Width = 0.3f, Sides = BorderSide.None, Height = 1, Font = smallFont, Alignment = HorzAlignment.Near}
            });
        }

        /// <summary>
        /// Same grid as FooterRow1, but for two signers, and it ends with a 0.1 blank instead of a
        /// third pair.
        /// </summary>
        private static ExcelExportCell[] FooterRow3()
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperDoctor)          {Width = 0.2f, Sides = BorderSide.None, Height = 2, Font = mediumFont, Alignment = HorzAlignment.Far, VAlignment = VertAlignment.Bottom},
                new ExcelExportCell(string.Empty)                          {Width = 0.4f, Sides = BorderSide.Bottom, Height = 2},
                new ExcelExportCell(string.Empty)                          {Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperStorekeeper)        {Width = 0.2f, Sides = BorderSide.None, Height = 2, Font = mediumFont, Alignment = HorzAlignment.Far, VAlignment = VertAlignment.Bottom},
                new ExcelExportCell(string.Empty)                          {Width = 0.4f, Sides = BorderSide.Bottom, Height = 2},
                new ExcelExportCell(string.Empty)                          {Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2}
            });
        }

        /// <summary>
        /// Captions for FooterRow3. Its cells match the first six cells of FooterRow2, so the
        /// captions land under the two underlines.
        /// </summary>
        private static ExcelExportCell[] FooterRow4()
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(string.Empty)                          {Width = 0.2f, Sides = BorderSide.None, Height = 1},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignature)          {Width = 0.2f, Sides = BorderSide.None, Height = 1, Font = smallFont, Alignment = HorzAlignment.Center},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignatureFullName)  {Width = 0.3f, Sides = BorderSide.None, Height = 1, Font = smallFont, Alignment = HorzAlignment.Near},
                new ExcelExportCell(string.Empty)                          {Width = 0.2f, Sides = BorderSide.None, Height = 1},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignature)          {Width = 0.2f, Sides = BorderSide.None, Height = 1, Font = smallFont, Alignment = HorzAlignment.Center},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignatureFullName)  {Width = 0.3f, Sides = BorderSide.None, Height = 1, Font = smallFont, Alignment = HorzAlignment.Near}
            });
        }

        /// <summary>
        /// The wide middle blank pushes the codes caption to a left of 0.2 + 2.1000001.
        /// AdjustCells' rounding to four places turns that into exactly 2.3, so the caption sits
        /// above the 2.3–2.5 code box of the following rows.
        /// </summary>
        private static ExcelExportCell[] HeaderRow1()
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperApprove) { Width = 0.2f, Sides = BorderSide.None, Height = 1, Font = mediumFont },
                new ExcelExportCell(string.Empty)                                  { Width = 2.1000001f, Sides = BorderSide.None, Height = 1 },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperCodes)   { Width = 0.2f, Sides = BorderSide.None, Height = 1, Alignment = HorzAlignment.Center, Font = mediumFont },
            });
        }

        /// <summary>
        /// Lefts are 0, 0.2, 0.3, 0.4, 0.7, 1.0, 2.0, 2.1 and 2.3. The last cell has all four
        /// borders and forms the code box at 2.3–2.5, which later rows continue. A null docNumber
        /// concatenates as an empty string.
        /// </summary>
        private static ExcelExportCell[] HeaderRow2(string director, string docNumber)
        {
            return
                AdjustCells(new[]
                {
                    new ExcelExportCell(Resources.MenuRequestExcelExportHelperLeader)      { Width = 0.2f, Sides = BorderSide.None, Height = 1, Font = mediumFont },
                    new ExcelExportCell(string.Empty)                                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 1 },
                    new ExcelExportCell(string.Empty)                                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 1 },
                    new ExcelExportCell(director)                                          { Width = 0.3f, Sides = BorderSide.None, Height = 1, Font=new Font(mediumFont, FontStyle.Italic) },
                    new ExcelExportCell(string.Empty)                                      { Width = 0.3f, Sides = BorderSide.None, Height = 1 },
                    new ExcelExportCell(Resources.MenuRequestExcelExportHelperDocumentHeader + docNumber) { Width = 1f, Sides = BorderSide.None, Height = 1, Font = new Font(bigFont, FontStyle.Bold) },
                    new ExcelExportCell(string.Empty)                                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 1 },
                    new ExcelExportCell(Resources.MenuRequestExcelExportHelperFormCode) { Width = 0.2f, Sides = BorderSide.None, Height = 1, Alignment = HorzAlignment.Far, Font = mediumFont },
                    new ExcelExportCell(Resources.MenuRequestExcelExportHelperActualFormCode) { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Alignment = HorzAlignment.Center, Font = mediumFont }
                });
        }

        /// <summary>
        /// Only the top border of the two caption cells is drawn, giving a line under the 0.2–0.7
        /// span of the row above, where the director name sits at 0.4–0.7. The last two 0.1 cells
        /// draw a left border at 2.3 and a right border at 2.5, extending the sides of the code box
        /// downward.
        /// </summary>
        private static ExcelExportCell[] HeaderRow3()
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperOfOrganization) { Width = 0.2f, Sides = BorderSide.None, Height = 1, VAlignment = VertAlignment.Bottom, Alignment = HorzAlignment.Near, Font = mediumFont },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignature)              { Width = 0.2f, Sides = BorderSide.Top, Height = 1, Font = smallFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperSignatureFullName)      { Width = 0.3f, Sides = BorderSide.Top, Height = 1, Font = smallFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(string.Empty)                      { Width = 1.6f, Sides = BorderSide.None, Height = 1 },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.Left, Height = 1 },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.Right, Height = 1 },
            });
        }

        private static ExcelExportCell[] HeaderRow4(DateTime? date)
        {
            // Uses the current culture's long date form, and stays empty when the model has no
            // date.
            var formattedDate = date.HasValue ? date.Value.ToLongDateString() : String.Empty;

            // Nine 0.1 blanks move the date title to 1.3–1.7. The box at 2.3–2.5 shows today's
            // date as dd.MM.yy, not the model date. The 0.01-wide cells at 2.3 and 2.49 draw the
            // box's left and right sides around the 0.18-wide value.
            return AdjustCells(new[]
            {
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperDateBlankSpace) { Width = 0.4f, Sides = BorderSide.None, Height = 2, Font = mediumFont },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2 },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2 },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2 },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2 },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2 },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2 },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2 },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2 },
                new ExcelExportCell(string.Empty)                      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 2 },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperOnDate + formattedDate) { Width = 0.4f, Sides = BorderSide.None, Height = 2, Font = new Font(bigFont, FontStyle.Bold) },
                new ExcelExportCell(string.Empty)                      { Width = 0.5f, Sides = BorderSide.None, Height = 2 },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperDate)            { Width = ExcelSingleCellWidth, Sides = BorderSide.None,  Height = 2, Alignment = HorzAlignment.Far, VAlignment = VertAlignment.Bottom, Font = mediumFont },
                new ExcelExportCell(string.Empty)                      { Width = 0.01f, Sides = BorderSide.Left, Height = 2 },
                new ExcelExportCell(DateTime.Today.ToString("dd.MM.yy")) { Width = 0.18f, Sides = BorderSide.None, Height = 2, Alignment = HorzAlignment.Center, VAlignment = VertAlignment.Bottom, Font = mediumFont },
                new ExcelExportCell(string.Empty)                      { Width = 0.01f, Sides = BorderSide.Right, Height = 2 }
            });
        }

        /// <summary>
        /// Four-unit-high row that opens the cost table. Its bordered, top-centred, wrapped
        /// headings span 0–0.3, 0.3–0.4, 0.4–0.6, 0.6–0.8, 0.8–1.0 and 1.0–1.1, and the rows below
        /// follow these edges. The organization name is underlined at 1.4–2.2, and okpo fills the
        /// box at 2.3–2.5.
        /// </summary>
        private static ExcelExportCell[] HeaderRow5(string organization, string okpo)
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperCodesOfCategories) { Width = 0.3f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = mediumFont, TopCenterWrap = true },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperPlannedDayCost)    { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = mediumFont, TopCenterWrap = true },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperGuestsCount)       { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = mediumFont, TopCenterWrap = true },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperTotalPlannedCost)  { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = mediumFont, TopCenterWrap = true },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperRealCost)          { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = mediumFont, TopCenterWrap = true },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperEmployeesCount)    { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = mediumFont, TopCenterWrap = true },
                new ExcelExportCell(string.Empty)                            { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 4 },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperOrganization)      { Width = 0.2f, Sides = BorderSide.None, Height = 4, VAlignment = VertAlignment.Bottom, Font = mediumFont },
                new ExcelExportCell(organization)                            { Width = 0.8f, Sides = BorderSide.Bottom, Height = 4, VAlignment = VertAlignment.Bottom, Font = new Font(mediumFont, FontStyle.Italic) },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperBusinessCode)      { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 4, Alignment = HorzAlignment.Far, VAlignment = VertAlignment.Bottom, Font = mediumFont },
                new ExcelExportCell(okpo)                                    { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Alignment = HorzAlignment.Center, VAlignment = VertAlignment.Bottom, Font = mediumFont }
            });
        }

        /// <summary>
        /// Splits the first table column into 0–0.2 and 0.2–0.3 and keeps every other column edge
        /// of HeaderRow5. The italic department name, underlined by a bottom border, sits at
        /// 1.6–2.2, and a fully bordered blank continues the code box.
        /// </summary>
        private static ExcelExportCell[] HeaderRow6(string departmentName)
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperCategories)                      { Width = 0.2f, Sides = BorderSide.Left, Height = 4, Font = mediumFont, TopCenterWrap = true },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperPlannedCost) { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = mediumFont, TopCenterWrap = true },
                new ExcelExportCell(string.Empty)                               { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = smallFont },
                new ExcelExportCell(string.Empty)                               { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = smallFont },
                new ExcelExportCell(string.Empty)                               { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = smallFont },
                new ExcelExportCell(string.Empty)                               { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = smallFont },
                new ExcelExportCell(string.Empty)                               { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = smallFont },
                new ExcelExportCell(string.Empty)                               { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 4, Font = smallFont },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperDepartment)                      { Width = 0.4f, Sides = BorderSide.None, Height = 4, Font = mediumFont, VAlignment = VertAlignment.Bottom },
                new ExcelExportCell(departmentName)                            { Width = 0.6f, Sides = BorderSide.Bottom, Height = 4, Font = new Font(mediumFont, FontStyle.Italic), VAlignment = VertAlignment.Bottom },
                new ExcelExportCell(string.Empty)                               { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 4, Font = smallFont },
                new ExcelExportCell(string.Empty)                               { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 4, Font = smallFont }
            });
        }

        /// <summary>
        /// Same widths as HeaderRow6 but one unit high. The cells at 0–0.2, 0.6–0.8 and 0.8–1.0
        /// draw only a left border, and the responsible person's name is underlined at 1.6–2.2.
        /// </summary>
        private static ExcelExportCell[] HeaderRow7(string responsiblePerson)
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(string.Empty) { Width = 0.2f, Sides = BorderSide.Left, Height = 1, Font = smallFont },
                new ExcelExportCell(string.Empty) { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = smallFont, TopCenterWrap = true },
                new ExcelExportCell(string.Empty) { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = smallFont },
                new ExcelExportCell(string.Empty) { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = smallFont },
                new ExcelExportCell(string.Empty) { Width = 0.2f, Sides = BorderSide.Left, Height = 1, Font = smallFont },
                new ExcelExportCell(string.Empty) { Width = 0.2f, Sides = BorderSide.Left, Height = 1, Font = smallFont },
                new ExcelExportCell(string.Empty) { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = smallFont },
                new ExcelExportCell(string.Empty) { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 1, Font = smallFont },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperResponsiblePerson) { Width = 0.4f, Sides = BorderSide.None, Height = 1, Font = mediumFont },
                new ExcelExportCell(responsiblePerson)                    { Width = 0.6f, Sides = BorderSide.Bottom, Height = 1, Font = new Font(mediumFont, FontStyle.Italic) },
                new ExcelExportCell(string.Empty)                         { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 1, Font = smallFont },
                new ExcelExportCell(string.Empty)                         { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = smallFont }
            });
        }

        /// <summary>
        /// Numbers the seven table columns "1" to "7" on HeaderRow6's grid, then places the
        /// operation label at 2.2–2.3 and a bordered blank at 2.3–2.5. The five-string overload
        /// below shares this name, and the call picks between them by argument count.
        /// </summary>
        private static ExcelExportCell[] HeaderRow8()
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell("1") { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell("2") { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell("3") { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell("4") { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell("5") { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell("6") { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell("7") { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(string.Empty) { Width = 1.1f, Sides = BorderSide.None, Height = 1 , Font = mediumFont, Alignment = HorzAlignment.Center},
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperOperation) { Width = ExcelSingleCellWidth, Sides = BorderSide.None, Height = 1, Alignment = HorzAlignment.Far, Font = mediumFont },
                new ExcelExportCell(string.Empty) { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Alignment = HorzAlignment.Center, Font = mediumFont },
            });
        }

        /// <summary>
        /// One table row per session on the same seven columns: the name at 0–0.2, an empty 0.2–0.3
        /// cell, then price, people count, planned total and actual total, and an empty 1.0–1.1
        /// cell. CreateHeader passes the strings already formatted.
        /// </summary>
        private static ExcelExportCell[] HeaderRow8(string session, string costPerDay, string peopleAmount, string totalCost, string factTotalCost)
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(session) { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(string.Empty) { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1 },
                new ExcelExportCell(costPerDay) { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(peopleAmount) { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(totalCost) { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(factTotalCost) { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(string.Empty) { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1 }
            });
        }

        /// <summary>
        /// The 0.4 blank and the 0.2 label shift the two values to 0.6–0.8 and 0.8–1.0, under the
        /// session total columns. The trailing bordered cell closes the 1.0–1.1 column.
        /// </summary>
        private static ExcelExportCell[] HeaderRow9(string totalCost, string factTotalCost)
        {
            return AdjustCells(new[]
            {
                new ExcelExportCell(string.Empty) { Width = 0.4f, Sides = BorderSide.None, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(Resources.MenuRequestExcelExportHelperTotal) { Width = 0.2f, Sides = BorderSide.None, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(totalCost) { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(factTotalCost) { Width = 0.2f, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1, Font = mediumFont, Alignment = HorzAlignment.Center },
                new ExcelExportCell(string.Empty) { Width = ExcelSingleCellWidth, Sides = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom, Height = 1 , Font = mediumFont, Alignment = HorzAlignment.Center},
            });
        }

        /// <summary>
        /// Each cell's Left becomes the sum of the widths before it, in page-width units. For
        /// example, widths 0.2, 0.4 and 0.1 give Lefts 0, 0.2 and 0.6. It mutates and returns the
        /// same array, so cell order in the initializer is the order on the page; an empty array
        /// comes back unchanged.
        /// </summary>
        private static ExcelExportCell[] AdjustCells(ExcelExportCell[] cells)
        {
            float leftCoord = 0;
            foreach (var cell in cells)
            {
                cell.Left = leftCoord;
                leftCoord += cell.Width;
                // Rounding after each addition stops float error from building up, so ten 0.1
                // widths land on 1.0 and column edges computed in different rows compare equal.
                leftCoord = (float)Math.Round(leftCoord, 4);
            }

            return cells;
        }

        /// <summary>
        /// A Link that draws a single row. It holds the row's cells and the export flag until the
        /// printing system raises CreateDetailArea.
        /// </summary>
        private sealed class TextLink : Link
        {
            private readonly ExcelExportCell[] row;
            /// <summary>
            /// True maps to XlsExportNativeFormat False, false to Default.
            /// </summary>
            private readonly bool exportAsText;

            public TextLink(ExcelExportCell[] row, bool exportAsText = false)
            {
                this.row = row;
                this.exportAsText = exportAsText;
                // Subscribing here means the row gets drawn whenever the detail area is created,
                // with no other call needed.
                CreateDetailArea += CreateDetailAreaImpl;
            }

            /// <summary>
            /// Every brick is placed at y = 0 of the detail area, so the row's cells stand side by
            /// side at the same top.
            /// </summary>
            private void CreateDetailAreaImpl(object sender, CreateAreaEventArgs e)
            {
                // Left and Width are scaled by this value. For example, on a 700-wide page, a cell
                // with Left 0.2 and Width 0.4 spans 140 to 420.
                float pageWidth = e.Graph.ClientPageSize.Width;
                foreach (var excelExportCell in row)
                {
                    // The font is switched before measuring, because both MeasureString and the
                    // brick use e.Graph.Font. A cell with no Font keeps whatever font the graph
                    // already has.
                    var oldFont = e.Graph.Font;
                    if (excelExportCell.Font != null)
                        e.Graph.Font = excelExportCell.Font;

                    // Both values are rounded to four places, so one cell's right edge and the
                    // next cell's left edge meet at the same coordinate.
                    float left = (float)Math.Round(pageWidth*excelExportCell.Left, 4);
                    float width = (float)Math.Round(pageWidth*excelExportCell.Width, 4);
                    
                    //при программной установке ширины/высоты ячейки в Excel она становится шире/выше.
                    //подобрали коэффициенты расчета высоты, чтобы получать ровные цифры в Excel (в пунктах)
                    var height = excelExportCell.Height == 0
                        ? e.Graph.MeasureString(string.IsNullOrWhiteSpace(excelExportCell.Text) ? ReferenceForHight	: excelExportCell.Text, Convert.ToInt32(width)).Height
                        : RowHight * excelExportCell.Height;

                    // Height comes from the step above. A Height of 0 measures the text at the
                    // width rounded to an int, using "A" for null or whitespace text; any other
                    // value counts RowHight units. Every cell built here sets Height to 1, 2 or 4.
                    // Color is never set in this class, so BackColor is Transparent.
                    var brick = new TextBrick
                    {
                        Rect        = new RectangleF(left, 0, width, height),
                        Text        = excelExportCell.Text,
                        Font        = e.Graph.Font,
                        BackColor   = excelExportCell.Color ?? Color.Transparent,
                        Sides       = excelExportCell.Sides,
                        HorzAlignment = excelExportCell.Alignment,
                        VertAlignment = excelExportCell.VAlignment,
                        XlsExportNativeFormat = exportAsText ? DefaultBoolean.False : DefaultBoolean.Default
                    };

                    // Replaces the string format with top-centred, word-wrapped text, which the
                    // multi-line column headings use.
                    if (excelExportCell.TopCenterWrap)
                    {
                        brick.StringFormat = BrickStringFormat.Create(TextAlignment.TopCenter, true);
                    }

                    e.Graph.DrawBrick(brick);

                    // Restores the previous font, so the next cell without its own Font does not
                    // inherit this one.
                    e.Graph.Font = oldFont;
                }
            }
        }
        
        /// <summary>
        /// Mutable layout record. Row methods set the size and style in initializers, AdjustCells
        /// fills Left, and TextLink reads the fields when drawing.
        /// </summary>
        private sealed class ExcelExportCell
        {
            /// <summary>
            /// Text is set only through the constructor.
            /// </summary>
            public string Text { get; private set; }
            /// <summary>
            /// Offset from the start of the row, in page-width units. Only AdjustCells writes it.
            /// </summary>
            public float Left { get; set; }
            /// <summary>
            /// In page-width units. Every fixed header row totals 2.5; the session rows and the
            /// totals row total 1.1.
            /// </summary>
            public float Width { get; set; }
            /// <summary>
            /// Counted in RowHight units, with 0 meaning measure the text.
            /// </summary>
            public int Height { get; set; }
            public HorzAlignment Alignment { get; set; }
            public VertAlignment VAlignment { get; set; }
            public BorderSide Sides { get; set; }
            public Font Font { get; set; }
            /// <summary>
            /// Null draws a transparent background.
            /// </summary>
            public Color? Color { get; set; }
            public bool TopCenterWrap { get; set; }

            public ExcelExportCell(string text)
            {
                Text = text;
                // Starts at a full page width, with Height left at 0, until an initializer
                // overrides them.
                Width = 1;
            }
        }
    }
}
