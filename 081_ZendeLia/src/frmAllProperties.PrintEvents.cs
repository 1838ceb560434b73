/*
 * Edits the print settings and some general settings of a data view in a pending state. Each
 * print-control handler copies the control's value into a matching _print… field. It sets _isDirty
 * when that value differs from the grid's current PrintProperties. These handlers only ever set
 * _isDirty; none of them clears it. Size and margin entries are clamped to fixed ranges, and font
 * buttons go through RequestFont. The rest keeps the toolbar status text current, checks the view
 * name against the DataView table, fills the range and date-format lists for the view type,
 * forwards mouse-wheel messages to the control under the cursor, and picks a help topic from the
 * open tab.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using IMessageFilter = System.Windows.Forms.IMessageFilter;
using Point = System.Drawing.Point;

namespace ZendeLia
{
    public partial class frmAllProperties : ZendeLiaForm, IMessageFilter
    {
        /// <summary>
        /// Records a landscape choice without touching the print document; the pending value is
        /// kept in _printLandscape.
        /// </summary>
        private void rb_PrintProperties_Landscape_Click(object sender, EventArgs e)
        {
            _printLandscape = true;

            // Marks the form changed only when the document is currently set to portrait, so
            // choosing landscape again for a landscape document leaves the flag as it was.
            if (_zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.Landscape == false)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Clicking the landscape picture sets the same pending value as the landscape radio
        /// button.
        /// </summary>
        private void pb_PrintProperties_Landscape_Click(object sender, EventArgs e)
        {
            _printLandscape = true;

            // Clicking a picture box does not check a radio button, so both buttons are set by
            // hand to keep them in step with the pending value.
            rb_PrintProperties_Portrait.Checked = false;
            rb_PrintProperties_Landscape.Checked = true;

            if (_zendeliaDataGrid.PrintProperties.Document.DefaultPageSettings.Landscape == false)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Pending colour choice; it is compared against the grid's PrintColor, not against an
        /// earlier pick in this form.
        /// </summary>
        private void rb_PrintProperties_PrintColor_Click(object sender, EventArgs e)
        {
            _printColor = true;

            if (_zendeliaDataGrid.PrintProperties.PrintColor == false)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Black-and-white is stored as _printColor = false and marks the form changed only if the
        /// grid now prints in colour.
        /// </summary>
        private void rb_PrintProperties_PrintBW_Click(object sender, EventArgs e)
        {
            _printColor = false;

            if (_zendeliaDataGrid.PrintProperties.PrintColor == true)
            {
                _isDirty = true;
            }
        }


        /// <summary>
        /// Keeps the chosen list position as the pending paper size.
        /// </summary>
        private void cmbPrintProperties_PaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            _printSizeIndex = cmbPrintProperties_PaperSize.SelectedIndex;

            // The comparison is against the index saved in _origprintSizeIndex, not the grid, so
            // picking a size and then going back to the first one still leaves the form marked.
            if (cmbPrintProperties_PaperSize.SelectedIndex != _origprintSizeIndex)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Choosing percentage scaling only sets the mode; the percent itself is taken by
        /// ValidateSizePercent.
        /// </summary>
        private void rb_PrintProperties_SizePercent_Click(object sender, EventArgs e)
        {

            _pageScaleOption = PageScalingOption.Percentage;

            // Dirty when the chosen scaling mode differs from the grid's stored mode; the same
            // test is used for FitToPage and FitToPageWidth below.
            if (_pageScaleOption != _zendeliaDataGrid.PrintProperties.PageScaleOption)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Selects the whole text on entry, so typing replaces the old number instead of adding to
        /// it.
        /// </summary>
        private void numUpDown_PrintProperties_SizePercent_Enter(object sender, EventArgs e)
        {
            numUpDown_PrintProperties_SizePercent.Select(0, numUpDown_PrintProperties_SizePercent.Text.Length);
        }

        /// <summary>
        /// Runs the same check as Validated, so a value changed with the mouse is handled without
        /// waiting for focus to leave the control.
        /// </summary>
        private void numUpDown_PrintProperties_SizePercent_MouseUp(object sender, MouseEventArgs e)
        {
            ValidateSizePercent();
        }

        private void numUpDown_PrintProperties_SizePercent_Validated(object sender, EventArgs e)
        {
            ValidateSizePercent();
        }

        /// <summary>
        /// Clamps the scale percent to 1–999, stores it in _printSizePercent, and marks the form
        /// changed when it differs from the grid's SizePercent.
        /// </summary>
        private void ValidateSizePercent()
        {

            // The clamp runs only when the control differs from the last stored value; the dirty
            // test below runs in every case.
            if (_printSizePercent != numUpDown_PrintProperties_SizePercent.Value)
            {
                // Example: 1200 is written back as 999 in both the control and the field; 0
                // becomes 1; 150 is copied as is.
                if (numUpDown_PrintProperties_SizePercent.Value > 999.0M)
                {
                    numUpDown_PrintProperties_SizePercent.Value = 999.0M;
                    _printSizePercent = 999.0M;
                }
                else if (numUpDown_PrintProperties_SizePercent.Value < 1.0M)
                {
                    numUpDown_PrintProperties_SizePercent.Value = 1.0M;
                    _printSizePercent = 1.0M;
                }
                else
                {
                    _printSizePercent = numUpDown_PrintProperties_SizePercent.Value;
                }
            }

            // If the user changed focus to another option (e.g. Fit to Page) and changed the value it will still be dirty
            if (numUpDown_PrintProperties_SizePercent.Value.Equals(_zendeliaDataGrid.PrintProperties.SizePercent) == false)
            {
                _isDirty = true;
            }

        }

        /// <summary>
        /// Fit-to-page scaling; the percent value is kept but is not part of this mode's dirty
        /// check.
        /// </summary>
        private void rb_PrintProperties_FitToPage_Click(object sender, EventArgs e)
        {
            _pageScaleOption = PageScalingOption.FitToPage;

            if (_pageScaleOption != _zendeliaDataGrid.PrintProperties.PageScaleOption)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Fit-to-page-width scaling, with the same dirty rule as the other two scaling buttons.
        /// </summary>
        private void rb_PrintProperties_FitToPageWidth_Click(object sender, EventArgs e)
        {
            _pageScaleOption = PageScalingOption.FitToPageWidth;

            if (_pageScaleOption != _zendeliaDataGrid.PrintProperties.PageScaleOption)
            {
                _isDirty = true;
            }

        }

        /// <summary>
        /// Selects all text on entry so a new margin replaces the old one; the other three margin
        /// boxes do the same.
        /// </summary>
        private void numUpDown_PrintProperties_MarginTop_Enter(object sender, EventArgs e)
        {
            numUpDown_PrintProperties_MarginTop.Select(0, numUpDown_PrintProperties_MarginTop.Text.Length);
        }


        /// <summary>
        /// Checks the top margin after a mouse action as well as on Validated.
        /// </summary>
        private void numUpDown_PrintProperties_MarginTop_MouseUp(object sender, MouseEventArgs e)
        {
            ValidateMarginTop();
        }

        private void numUpDown_PrintProperties_MarginTop_Validated(object sender, EventArgs e)
        {
            ValidateMarginTop();
        }

        /// <summary>
        /// Clamps the top margin to 0–5 in the control and stores it in _printTopMargin as
        /// hundredths of the control's value.
        /// </summary>
        private void ValidateMarginTop()
        {
            if (!_printTopMargin.Equals(numUpDown_PrintProperties_MarginTop.Value))
            {
                if (numUpDown_PrintProperties_MarginTop.Value > 5.0M)
                {
                    numUpDown_PrintProperties_MarginTop.Value = 5.0M;
                }
                else if (numUpDown_PrintProperties_MarginTop.Value < 0.0M)
                {
                    numUpDown_PrintProperties_MarginTop.Value = 0.0M;
                }

                // The decimal is scaled by 100 and then cast to int, which drops any fraction:
                // 1.25 gives 125, 0.255 gives 25, and 7 is first clamped to 5 and gives 500.
                _printTopMargin = (int)(numUpDown_PrintProperties_MarginTop.Value * 100);
            }

            // If the user changed focus to another option (e.g. Fit to Page) and changed the value it will still be dirty
            if (numUpDown_PrintProperties_MarginTop.Value.Equals(_zendeliaDataGrid.PrintProperties.MarginTop) == false)
            {
                _isDirty = true;
            }
        }

        private void numUpDown_PrintProperties_MarginRight_Enter(object sender, EventArgs e)
        {
            numUpDown_PrintProperties_MarginRight.Select(0, numUpDown_PrintProperties_MarginRight.Text.Length);
        }


        private void numUpDown_PrintProperties_MarginRight_MouseUp(object sender, MouseEventArgs e)
        {
            ValidateMarginRight();
        }

        private void numUpDown_PrintProperties_MarginRight_Validated(object sender, EventArgs e)
        {
            ValidateMarginRight();
        }

        /// <summary>
        /// Right margin, with the same 0–5 clamp and hundredths conversion as the top margin.
        /// </summary>
        private void ValidateMarginRight()
        {
            if (!_printRightMargin.Equals(numUpDown_PrintProperties_MarginRight.Value))
            {
                if (numUpDown_PrintProperties_MarginRight.Value > 5.0M)
                {
                    numUpDown_PrintProperties_MarginRight.Value = 5.0M;
                }
                else if (numUpDown_PrintProperties_MarginRight.Value < 0.0M)
                {
                    numUpDown_PrintProperties_MarginRight.Value = 0.0M;
                }

                // Example: 0.5 is stored as 50.
                _printRightMargin = (int)(numUpDown_PrintProperties_MarginRight.Value * 100);
            }

            // If the user changed focus to another option (e.g. Fit to Page) and changed the value it will still be dirty
            if (numUpDown_PrintProperties_MarginRight.Value.Equals(_zendeliaDataGrid.PrintProperties.MarginRight) == false)
            {
                _isDirty = true;
            }
        }

        private void numUpDown_PrintProperties_MarginBottom_Enter(object sender, EventArgs e)
        {
            numUpDown_PrintProperties_MarginBottom.Select(0, numUpDown_PrintProperties_MarginBottom.Text.Length);
        }


        private void numUpDown_PrintProperties_MarginBottom_MouseUp(object sender, MouseEventArgs e)
        {
            ValidateMarginBottom();
        }

        private void numUpDown_PrintProperties_MarginBottom_Validated(object sender, EventArgs e)
        {
            ValidateMarginBottom();
        }

        /// <summary>
        /// Bottom margin, with the same rules as the top and right margins.
        /// </summary>
        private void ValidateMarginBottom()
        {
            if (!_printBottomMargin.Equals(numUpDown_PrintProperties_MarginBottom.Value))
            {
                if (numUpDown_PrintProperties_MarginBottom.Value > 5.0M)
                {
                    numUpDown_PrintProperties_MarginBottom.Value = 5.0M;
                }
                else if (numUpDown_PrintProperties_MarginBottom.Value < 0.0M)
                {
                    numUpDown_PrintProperties_MarginBottom.Value = 0.0M;
                }

                _printBottomMargin = (int)(numUpDown_PrintProperties_MarginBottom.Value * 100);
            }

            // If the user changed focus to another option (e.g. Fit to Page) and changed the value it will still be dirty
            if (numUpDown_PrintProperties_MarginBottom.Value.Equals(_zendeliaDataGrid.PrintProperties.MarginBottom) == false)
            {
                _isDirty = true;
            }
        }

        private void numUpDown_PrintProperties_MarginLeft_Enter(object sender, EventArgs e)
        {
            numUpDown_PrintProperties_MarginLeft.Select(0, numUpDown_PrintProperties_MarginLeft.Text.Length);
        }


        private void numUpDown_PrintProperties_MarginLeft_MouseUp(object sender, MouseEventArgs e)
        {
            ValidateMarginLeft();
        }

        private void numUpDown_PrintProperties_MarginLeft_Validated(object sender, EventArgs e)
        {
            ValidateMarginLeft();
        }

        /// <summary>
        /// Left margin, with the same rules as the other three margins.
        /// </summary>
        private void ValidateMarginLeft()
        {
            if (!_printLeftMargin.Equals(numUpDown_PrintProperties_MarginLeft.Value))
            {
                if (numUpDown_PrintProperties_MarginLeft.Value > 5.0M)
                {
                    numUpDown_PrintProperties_MarginLeft.Value = 5.0M;
                }
                else if (numUpDown_PrintProperties_MarginLeft.Value < 0.0M)
                {
                    numUpDown_PrintProperties_MarginLeft.Value = 0.0M;
                }

                _printLeftMargin = (int)(numUpDown_PrintProperties_MarginLeft.Value * 100);
            }

            // If the user changed focus to another option (e.g. Fit to Page) and changed the value it will still be dirty
            if (numUpDown_PrintProperties_MarginLeft.Value.Equals(_zendeliaDataGrid.PrintProperties.MarginLeft) == false)
            {
                _isDirty = true;
            }
        }


        /// <summary>
        /// Stores the checkbox state as the pending header-first-page-only option and compares it
        /// with the grid's HeaderFirstPageOnly.
        /// </summary>
        private void chkbx_PrintProperties_HeaderFirstPageOnly_Click(object sender, EventArgs e)
        {
            _printHeaderFirstPageOnly = chkbx_PrintProperties_HeaderFirstPageOnly.Checked;

            if (chkbx_PrintProperties_HeaderFirstPageOnly.Checked != _zendeliaDataGrid.PrintProperties.HeaderFirstPageOnly)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Header and footer texts are taken on Validated, so a text is stored only once focus
        /// leaves its box.
        /// </summary>
        private void txt_PrintProperties_LeftHeader_Validated(object sender, EventArgs e)
        {
            _printHeaderLeft = txt_PrintProperties_LeftHeader.Text;
            // The string comparison is exact and case-sensitive, so adding a space or changing
            // case marks the form changed.
            if (txt_PrintProperties_LeftHeader.Text.Equals(_zendeliaDataGrid.PrintProperties.HeaderLeft) == false)
            {
                _isDirty = true;
            }
        }

        private void txt_PrintProperties_CenterHeader_Validated(object sender, EventArgs e)
        {
            _printHeaderCenter = txt_PrintProperties_CenterHeader.Text;
            if (txt_PrintProperties_CenterHeader.Text.Equals(_zendeliaDataGrid.PrintProperties.HeaderCenter) == false)
            {
                _isDirty = true;
            }
        }

        private void txt_PrintProperties_RightHeader_Validated(object sender, EventArgs e)
        {
            _printHeaderRight = txt_PrintProperties_RightHeader.Text;
            if (txt_PrintProperties_RightHeader.Text.Equals(_zendeliaDataGrid.PrintProperties.HeaderRight) == false)
            {
                _isDirty = true;
            }
        }


        /// <summary>
        /// Pending option for showing the date range; it is compared with the grid's
        /// IncludeDateRange.
        /// </summary>
        private void chkbx_PrintProperties_DisplayDateRange_Click(object sender, EventArgs e)
        {
            _printHeaderDisplayDateRange = chkbx_PrintProperties_DisplayDateRange.Checked;

            if (chkbx_PrintProperties_DisplayDateRange.Checked != _zendeliaDataGrid.PrintProperties.IncludeDateRange)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Pending option for showing the print date; it is compared with the grid's
        /// IncludePrintDate.
        /// </summary>
        private void chkbx_PrintProperties_DisplayDatePrinted_Click(object sender, EventArgs e)
        {
            _printHeaderDisplayDatePrinted = chkbx_PrintProperties_DisplayDatePrinted.Checked;

            if (chkbx_PrintProperties_DisplayDatePrinted.Checked != _zendeliaDataGrid.PrintProperties.IncludePrintDate)
            {
                _isDirty = true;
            }
        }


        /// <summary>
        /// Pending footer-last-page-only option; it works the same way as the
        /// header-first-page-only box.
        /// </summary>
        private void chkbx_PrintProperties_FooterLastPageOnly_Click(object sender, EventArgs e)
        {
            _printFooterLastPageOnly = chkbx_PrintProperties_FooterLastPageOnly.Checked;

            if (chkbx_PrintProperties_FooterLastPageOnly.Checked != _zendeliaDataGrid.PrintProperties.FooterLastPageOnly)
            {
                _isDirty = true;
            }
        }

        /// <summary>
        /// Left footer text; it works the same way as the header text boxes.
        /// </summary>
        private void txt_PrintProperties_LeftFooter_Validated(object sender, EventArgs e)
        {
            _printFooterLeft = txt_PrintProperties_LeftFooter.Text;
            if (txt_PrintProperties_LeftFooter.Text.Equals(_zendeliaDataGrid.PrintProperties.FooterLeft) == false)
            {
                _isDirty = true;
            }
        }

        private void txt_PrintProperties_CenterFooter_Validated(object sender, EventArgs e)
        {
            _printFooterCenter = txt_PrintProperties_CenterFooter.Text;
            if (txt_PrintProperties_CenterFooter.Text.Equals(_zendeliaDataGrid.PrintProperties.FooterCenter) == false)
            {
                _isDirty = true;
            }
        }

        private void txt_PrintProperties_RightFooter_Validated(object sender, EventArgs e)
        {
            _printFooterRight = txt_PrintProperties_RightFooter.Text;
            if (txt_PrintProperties_RightFooter.Text.Equals(_zendeliaDataGrid.PrintProperties.FooterRight) == false)
            {
                _isDirty = true;
            }
        }


        /// <summary>
        /// Pending page-number option; it is compared with the grid's IncludePageNumber.
        /// </summary>
        private void chkbx_PrintProperties_DisplayPageNumber_Click(object sender, EventArgs e)
        {
            _printFooterDisplayPageNumber = chkbx_PrintProperties_DisplayPageNumber.Checked;

            if (chkbx_PrintProperties_DisplayPageNumber.Checked != _zendeliaDataGrid.PrintProperties.IncludePageNumber)
            {
                _isDirty = true;
            }
        }


        /// <summary>
        /// Opens the font dialog for the left header and shows the result in the header's text box
        /// as a preview.
        /// </summary>
        private void btn_PrintProperties_LeftHeaderFont_Click(object sender, EventArgs e)
        {
            // RequestFont replaces the two fields only when the dialog ends with OK, so a
            // cancelled dialog changes nothing here.
            if (RequestFont(ref _printHeaderLeftFont, ref _printHeaderLeftFontColor) == true)
            {
                // The text box takes the chosen font and colour, so the preview matches what the
                // header will use.
                txt_PrintProperties_LeftHeader.Font = _printHeaderLeftFont;
                txt_PrintProperties_LeftHeader.ForeColor = _printHeaderLeftFontColor;

                // Font and colour are tested separately; a change in either one marks the form
                // changed.
                if (_printHeaderLeftFont.Equals(_zendeliaDataGrid.PrintProperties.HeaderLeftFont) == false)
                {
                    _isDirty = true;
                }

                if (_printHeaderLeftFontColor.Equals(_zendeliaDataGrid.PrintProperties.HeaderLeftForeColor) == false)
                {
                    _isDirty = true;
                }


            }
        }


        /// <summary>
        /// Centre header font; it works like the left header button.
        /// </summary>
        private void btn_PrintProperties_CenterHeaderFont_Click(object sender, EventArgs e)
        {
            if (RequestFont(ref _printHeaderCenterFont, ref _printHeaderCenterFontColor) == true)
            {
                txt_PrintProperties_CenterHeader.Font = _printHeaderCenterFont;
                txt_PrintProperties_CenterHeader.ForeColor = _printHeaderCenterFontColor;

                if (_printHeaderCenterFont.Equals(_zendeliaDataGrid.PrintProperties.HeaderCenterFont) == false)
                {
                    _isDirty = true;
                }

                if (_printHeaderCenterFontColor.Equals(_zendeliaDataGrid.PrintProperties.HeaderCenterForeColor) == false)
                {
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// Right header font; it works like the left header button.
        /// </summary>
        private void btn_PrintProperties_RightHeaderFont_Click(object sender, EventArgs e)
        {
            if (RequestFont(ref _printHeaderRightFont, ref _printHeaderRightFontColor) == true)
            {
                txt_PrintProperties_RightHeader.Font = _printHeaderRightFont;
                txt_PrintProperties_RightHeader.ForeColor = _printHeaderRightFontColor;

                if (_printHeaderRightFont.Equals(_zendeliaDataGrid.PrintProperties.HeaderRightFont) == false)
                {
                    _isDirty = true;
                }

                if (_printHeaderRightFontColor.Equals(_zendeliaDataGrid.PrintProperties.HeaderRightForeColor) == false)
                {
                    _isDirty = true;
                }
            }
        }



        /// <summary>
        /// Left footer font, previewed in the left footer text box.
        /// </summary>
        private void btn_PrintProperties_LeftFooterFont_Click(object sender, EventArgs e)
        {
            if (RequestFont(ref _printFooterLeftFont, ref _printFooterLeftFontColor) == true)
            {
                txt_PrintProperties_LeftFooter.Font = _printFooterLeftFont;
                txt_PrintProperties_LeftFooter.ForeColor = _printFooterLeftFontColor;

                if (_printFooterLeftFont.Equals(_zendeliaDataGrid.PrintProperties.FooterLeftFont) == false)
                {
                    _isDirty = true;
                }

                if (_printFooterLeftFontColor.Equals(_zendeliaDataGrid.PrintProperties.FooterLeftForeColor) == false)
                {
                    _isDirty = true;
                }
            }
        }


        /// <summary>
        /// Centre footer font, previewed in its text box.
        /// </summary>
        private void btn_PrintProperties_CenterFooterFont_Click(object sender, EventArgs e)
        {
            if (RequestFont(ref _printFooterCenterFont, ref _printFooterCenterFontColor) == true)
            {
                txt_PrintProperties_CenterFooter.Font = _printFooterCenterFont;
                txt_PrintProperties_CenterFooter.ForeColor = _printFooterCenterFontColor;

                if (_printFooterCenterFont.Equals(_zendeliaDataGrid.PrintProperties.FooterCenterFont) == false)
                {
                    _isDirty = true;
                }

                if (_printFooterCenterFontColor.Equals(_zendeliaDataGrid.PrintProperties.FooterCenterForeColor) == false)
                {
                    _isDirty = true;
                }
            }
        }


        /// <summary>
        /// Right footer font, previewed in its text box.
        /// </summary>
        private void btn_PrintProperties_RightFooterFont_Click(object sender, EventArgs e)
        {
            if (RequestFont(ref _printFooterRightFont, ref _printFooterRightFontColor) == true)
            {
                txt_PrintProperties_RightFooter.Font = _printFooterRightFont;
                txt_PrintProperties_RightFooter.ForeColor = _printFooterRightFontColor;

                if (_printFooterRightFont.Equals(_zendeliaDataGrid.PrintProperties.FooterRightFont) == false)
                {
                    _isDirty = true;
                }

                if (_printFooterRightFontColor.Equals(_zendeliaDataGrid.PrintProperties.FooterRightForeColor) == false)
                {
                    _isDirty = true;
                }
            }
        }


        /// <summary>
        /// Date display font; it has no preview box, so only the pending fields and the dirty flag
        /// change.
        /// </summary>
        private void btn_PrintProperties_DisplayDateFont_Click(object sender, EventArgs e)
        {
            if (RequestFont(ref _printDateDisplayFont, ref _printDateDisplayFontColor) == true)
            {
                if (_printDateDisplayFont.Equals(_zendeliaDataGrid.PrintProperties.DateDisplayFont) == false)
                {
                    _isDirty = true;
                }

                if (_printDateDisplayFontColor.Equals(_zendeliaDataGrid.PrintProperties.DateDisplayForeColor) == false)
                {
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// Font for Header2; like the date font, it is stored without a preview.
        /// </summary>
        private void btn_PrintProperties_Header2Font_Click(object sender, EventArgs e)
        {
            if (RequestFont(ref _printHeader2Font, ref _printHeader2FontColor) == true)
            {
                if (_printHeader2Font.Equals(_zendeliaDataGrid.PrintProperties.Header2Font) == false)
                {
                    _isDirty = true;
                }

                if (_printHeader2FontColor.Equals(_zendeliaDataGrid.PrintProperties.Header2ForeColor) == false)
                {
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// Font for Footer2, stored without a preview.
        /// </summary>
        private void btn_PrintProperties_Footer2Font_Click(object sender, EventArgs e)
        {
            if (RequestFont(ref _printFooter2Font, ref _printFooter2FontColor) == true)
            {
                if (_printFooter2Font.Equals(_zendeliaDataGrid.PrintProperties.Footer2Font) == false)
                {
                    _isDirty = true;
                }

                if (_printFooter2FontColor.Equals(_zendeliaDataGrid.PrintProperties.Footer2ForeColor) == false)
                {
                    _isDirty = true;
                }
            }
        }


        /// <summary>
        /// Builds the main status text from the view name and adds the facility part only when
        /// _facName is not empty.
        /// </summary>
        private void SetMainInfoText()
        {
            zendeLiaToolStrip_Main.ZendeLia_StatusText = string.Format("Editing the properties of \"{0}\"", _dvName);
            // Example: _dvName "Sales" and _facName "North" give: Editing the properties of
            // "Sales" assigned to "North".
            if (string.IsNullOrEmpty(_facName) == false)
            {
                zendeLiaToolStrip_Main.ZendeLia_StatusText += string.Format(" assigned to \"{0}\"", _facName);
            }
        }

        /// <summary>
        /// Shows the stored DV-properties status text in its toolbar.
        /// </summary>
        private void SetDVPropertiesInfoText()
        {
            zendeLiaToolStrip_DVProperties.ZendeLia_StatusText = _strDVProperties;
        }


        /// <summary>
        /// Shows the column-setup status on two lines; the second line is the grid's count text.
        /// </summary>
        private void SetColumnPropertiesInfoText()
        {
            // When the count text is empty a single space is used, so the status still has its
            // second line.
            zendeLiaToolStrip_ColumnProperties.ZendeLia_StatusText = _strColumnProperties + "\n" +
                                                                 (string.IsNullOrEmpty(gridColumnSetup.ZendeLia_CountItem) ? " " : gridColumnSetup.ZendeLia_CountItem);
        }


        /// <summary>
        /// Shows the stored print-properties status text in its toolbar.
        /// </summary>
        private void SetPrintPropertiesInfoText()
        {
            zendeLiaToolStrip_PrintProperties.ZendeLia_StatusText = _strPrintProperties;
        }



        /// <summary>
        /// Checks the name typed for the data view and enables the OK button only when no error is
        /// found.
        /// </summary>
        private void ValidateForm()
        {
            // err is set only by a prohibited character or by a name found in the table.
            bool err = false;

            // Clear the error if it is the same name as the current DV
            if (txt_DVProperties_Name.Text.Equals(_dvName))
            {
                // This only clears an earlier message; the checks below can still set a new one.
                errorProvider1.SetError(txt_DVProperties_Name, null);
            }

            // Check for prohibited characters
            if (txt_DVProperties_Name.Text.ContainsAny(_prohibitedChars.ToArray()))
            {
                // A bad character skips the lookup below, so this message stays and OK is
                // disabled.
                errorProvider1.SetError(txt_DVProperties_Name, "Invalid characters in name");
                err = true;
            }

            // A saved view keeping its stored name is not looked up (the lookup would find the view
            // itself); _dvName already holds a name typed earlier, duplicate or not.
            if (!err && (_zendeliaDataGrid.DataViewID <= 0 || !txt_DVProperties_Name.Text.Equals(_zendeliaDataGrid.DataViewName)))
            {
                // The form is marked changed as soon as a new name passes the character test,
                // whether or not the lookup below finds a duplicate.
                _isDirty = true;

                // The Sql object is disposed when the block ends, whatever the query result.
                using (var dbq = new Sql())
                {
                    // If the connection is not open, the name is not checked and the error state
                    // is left as it was; OK then depends only on the character test.
                    if (dbq != null && dbq.ConnectionOpen)
                    {
                        // _dvName takes the typed name before the lookup, so it is updated even
                        // when the name turns out to be a duplicate.
                        _dvName = txt_DVProperties_Name.Text;
                        // The name goes in as a parameter. Example: typing "Sales" for an unsaved
                        // view (DataViewID 0) when one row already has that name gives a count of
                        // 1, an error, and a disabled OK.
                        if (dbq.ReadInt("SELECT COUNT(*) FROM DataView WHERE DVName = @dvName", new SqlParams("@dvName", txt_DVProperties_Name.Text, SqlDbType.VarChar)) > 0)
                        {
                            errorProvider1.SetError(txt_DVProperties_Name, "DataView with this name already exists");
                            err = true;
                        }
                        else
                        {
                            errorProvider1.SetError(txt_DVProperties_Name, null);
                        }
                    }
                }

            }

            // The OK button is changed only if the main toolbar has an item keyed "btnOK".
            if (zendeLiaToolStrip_Main.Items.ContainsKey("btnOK"))
            {
                zendeLiaToolStrip_Main.Items["btnOK"].Enabled = !err; // Enable if no error
            }
        }


        /// <summary>
        /// Fills the display-range list from the range enum that matches _dvType; with SetDefault
        /// it picks a fixed default, otherwise it restores _dvRangeIndex.
        /// </summary>
        private void LoadDisplayRangeChoices(bool SetDefault)
        {
            // The list is cleared first, so switching view types does not mix range sets.
            cmb_DVProperties_DisplayRange.Items.Clear();
            switch (_dvType)
            {
                case DataViewType.Hourly:
                    // Items come from Enum.GetValues, which is ordered by value, so the default
                    // indices below depend on the order of the enum members.
                    foreach (DVHourlyRange range in (DVHourlyRange[])Enum.GetValues(typeof(DVHourlyRange)))
                        cmb_DVProperties_DisplayRange.Items.Add(EnumEx.GetDescription(range));

                    if (SetDefault == true)
                    {
                        cmb_DVProperties_DisplayRange.SelectedIndex = 0;  // Last 24 Hrs
                        // Setting SelectedIndex in code does not raise SelectionChangeCommitted,
                        // so the handler is called directly to apply the default range.
                        cmb_DVProperties_DisplayRange_SelectionChangeCommitted(null, new EventArgs());
                    }
                    else
                    {
                        // When restoring, the handler is not called; the saved index must exist in
                        // this type's list, or the setter throws.
                        cmb_DVProperties_DisplayRange.SelectedIndex = _dvRangeIndex;
                    }

                    break;

                case DataViewType.Daily:

                    foreach (DVDailyRange range in (DVDailyRange[])Enum.GetValues(typeof(DVDailyRange)))
                        cmb_DVProperties_DisplayRange.Items.Add(EnumEx.GetDescription(range));

                    if (SetDefault == true)
                    {
                        // Daily views default to the third entry; the handler is called for the
                        // same reason as in the hourly case.
                        cmb_DVProperties_DisplayRange.SelectedIndex = 2;  // Month-to-Date
                        cmb_DVProperties_DisplayRange_SelectionChangeCommitted(null, new EventArgs());
                    }
                    else
                    {
                        cmb_DVProperties_DisplayRange.SelectedIndex = _dvRangeIndex;
                    }

                    
                    break;

                case DataViewType.Summary:
                    
                    foreach (DVSummaryRange range in (DVSummaryRange[])Enum.GetValues(typeof(DVSummaryRange)))
                        cmb_DVProperties_DisplayRange.Items.Add(EnumEx.GetDescription(range));

                    if (SetDefault == true)
                    {
                        // Summary views default to the fourth entry.
                        cmb_DVProperties_DisplayRange.SelectedIndex = 3;  // Yr-to-Date
                        cmb_DVProperties_DisplayRange_SelectionChangeCommitted(null, new EventArgs());
                    }
                    else
                    {
                        cmb_DVProperties_DisplayRange.SelectedIndex = _dvRangeIndex;
                    }

                    break;
            }
        }

        /// <summary>
        /// Fills the date-format list for _dvType; a default is chosen only when SetDefault is
        /// true, otherwise this method selects nothing.
        /// </summary>
        private void LoadDateFormatChoices(bool SetDefault)
        {
            cmb_RowProps_DateFormat.Items.Clear();
            switch (_dvType)
            {
                case DataViewType.Hourly:

                    // Hourly formats; the default below, index 2, is the time-only format.
                    cmb_RowProps_DateFormat.Items.AddRange(new object[] { "Short Date & Time", "Long Date & Time", "Time Only" });

                    if (SetDefault == true)
                    {
                        cmb_RowProps_DateFormat.SelectedIndex = 2;
                        // The commit handler is called directly so the default format is applied
                        // as if the user had chosen it.
                        cmb_RowProps_DateFormat_SelectionChangeCommitted(null, new EventArgs());
                    }

                    break;

                case DataViewType.Daily:

                    // Daily formats; index 0, short date, is the default.
                    cmb_RowProps_DateFormat.Items.AddRange(new object[] { "Short Date", "Short Date w/DOW", "Long Date", "Month & Day", "Month & Day w/DOW" });

                    if (SetDefault == true)
                    {
                        cmb_RowProps_DateFormat.SelectedIndex = 0;
                        cmb_RowProps_DateFormat_SelectionChangeCommitted(null, new EventArgs());
                    }

                    break;

                case DataViewType.Summary:

                    // Summary formats; index 0 is the default.
                    cmb_RowProps_DateFormat.Items.AddRange(new object[] { "Month, Year", "Short Month/Year" });

                    if (SetDefault == true)
                    {
                        cmb_RowProps_DateFormat.SelectedIndex = 0;
                        cmb_RowProps_DateFormat_SelectionChangeCommitted(null, new EventArgs());
                    }

                    break;
            }
        }

        /// <summary>
        /// Shows a font dialog that starts with the given font and colour and returns true only
        /// when the user presses OK. In that case both ref arguments are replaced with the dialog's
        /// choice.
        /// </summary>
        private bool RequestFont(ref Font font, ref Color fontColor)
        {
            bool bRes = false;

            using (FontDialog dlg = new FontDialog())
            {
                // Script, vector and vertical fonts are turned off, and the font must exist;
                // colour and effects are shown, Apply and Help are not.
                dlg.AllowScriptChange = false;
                dlg.AllowVectorFonts = false;
                dlg.AllowVerticalFonts = false;
                dlg.FontMustExist = true;
                dlg.ShowApply = false;
                dlg.ShowColor = true;
                dlg.ShowEffects = true;
                dlg.ShowHelp = false;
                // The dialog starts on the current values, so pressing OK without changes returns
                // the same font and colour.
                dlg.Font = font;
                dlg.Color = fontColor;

                // The dialog is modal and owned by this form; any result other than OK leaves both
                // arguments unchanged.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    bRes = true;
                    font = dlg.Font;
                    fontColor = dlg.Color;
                }
            }

            return bRes;
        }

        // This is the solution for the issue of not being able to scroll over the forms with the mouse wheel.
        //  The scroll event is captured and redirected to the screen being scrolled.
        public bool PreFilterMessage(ref Message m)
        {
            // Windows message number for a mouse-wheel turn.
            const int WM_MOUSEWHEEL = 522; // 0x020A;

            // All other messages are passed on unchanged by returning false below.
            if (m.Msg == WM_MOUSEWHEEL)
            {

                // For this message lParam holds the cursor's screen position, with x in the low 16
                // bits and y in the high 16 bits; WindowFromPoint finds the window under it.
                var c = NativeMethods.WindowFromPoint(new Point(m.LParam.ToInt32() & 0xffff,
                 m.LParam.ToInt32() >> 16));

                // Forwards only when the window under the cursor is not the one that got the
                // message, is a real handle, and belongs to a WinForms control of this program.
                if (c != m.HWnd && IntPtr.Zero != c && Control.FromHandle(c) != null)
                {
                    // Sends the same wheel message to that window at once, and returning true
                    // stops the original from being dispatched.
                    NativeMethods.SendMessage(c, (uint)m.Msg, m.WParam, m.LParam);
                    return (true);
                }
            }

            // false lets the message go on to its normal target.
            return (false);
        }


        /// <summary>
        /// Opens the help topic for the tab in use when F1 is pressed while the form is shown;
        /// otherwise the base class handles the request.
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (this.Visible == true)
            {
                // The outer tab decides the topic; on the print tab the inner print tab chooses a
                // more exact page.
                if (tabControl.SelectedTab == tabPageDataViewProperties)
                    Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DVProps_DataView.htm");
                else if (tabControl.SelectedTab == tabPageColumnSetup)
                    Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DVProps_ColumnSetup.htm");
                else if (tabControl.SelectedTab == tabPagePrintProperties)
                {
                    // Each print sub-tab has its own page; any other sub-tab falls back to the
                    // general print-properties topic.
                    if (tabControl_PrintProperties.SelectedTab == tabPage_PrintProperties_DataView)
                        Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DVPrintProps_DataView.htm");
                    else if (tabControl_PrintProperties.SelectedTab == tabPage_PrintProperties_HeaderFooter)
                        Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DVPrintProps_HeaderFooter.htm");
                    else if (tabControl_PrintProperties.SelectedTab == tabPage_PrintProperties_Margin)
                        Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DVPrintProps_Margin.htm");
                    else if (tabControl_PrintProperties.SelectedTab == tabPage_PrintProperties_Page)
                        Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DVPrintProps_Page.htm");
                    else
                        Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DVProps_PrintProps.htm");
                }
                else
                    Help.ShowHelp(this, help.HelpNamespace, HelpNavigator.Topic, "DataView_AllProperties.htm");

                // Marks the request handled so it is not passed on to the parent controls as well.
                hevent.Handled = true;

            }
            else
                base.OnHelpRequested(hevent);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-made components are disposed only when disposing is true; the base class is
            // always called so the form's own resources are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
