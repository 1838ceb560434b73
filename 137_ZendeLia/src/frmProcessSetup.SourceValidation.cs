/*
 * Validates the six source rows of the process setup form, where each row pairs a location text
 * box with lab, flow-plus and flow-minus check boxes. GetSourceStatusError reads those controls
 * and changes nothing. It first tests every row for text and check boxes that fit together, gated
 * by LocationIsValid. It then walks the rows from 1 to 6, applying rules between each row and the
 * one after it. It returns the message of the first rule that fails, or null when all pass.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Speech.Synthesis;
using System.Drawing.Printing;
using C1.Win.C1Chart;
using DevExpress.Charts;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using System.ComponentModel.Design;
using System.Diagnostics;

namespace ZendeLia
{
    public partial class frmProcessSetup : ZendeLiaForm
    {
        /// <summary>
        /// Result contract: null means the setup is acceptable, and any other value is the message
        /// to show. Because it returns at the first failing rule, the order of the blocks below
        /// decides which message appears when several rules fail.
        /// </summary>
        private string GetSourceStatusError()
        {            
            // Collects the outcome of all six row checks so they produce one shared message,
            // rather than a message naming the first bad row.
            bool blHasErrors = false;

            // Process Flow Error Checking is about as clear as mud

            // 1) All text boxes with text must and LocationisValid = true must have plus and/or minus and/or lab checked
            if ((!string.IsNullOrEmpty(atbSource1.Text) && !chkbxSource1LabData.Checked && !chkbxSource1FlowPlus.Checked && !chkbxSource1FlowMinus.Checked) || ((chkbxSource1LabData.Checked || chkbxSource1FlowPlus.Checked || chkbxSource1FlowMinus.Checked) && !LocationIsValid(atbSource1.Text)))
            {
                // A row fails in two cases. The first is text with none of the three boxes
                // checked. The second is any box checked while LocationIsValid rejects the row's
                // text. For example, text with nothing ticked fails here, even if the location
                // itself would be valid.
                blHasErrors = true;
            }
            if ((!string.IsNullOrEmpty(atbSource2.Text) && !chkbxSource2LabData.Checked && !chkbxSource2FlowPlus.Checked && !chkbxSource2FlowMinus.Checked) || ((chkbxSource2LabData.Checked || chkbxSource2FlowPlus.Checked || chkbxSource2FlowMinus.Checked) && !LocationIsValid(atbSource2.Text)))
            {
                blHasErrors = true;
            }
            if ((!string.IsNullOrEmpty(atbSource3.Text) && !chkbxSource3LabData.Checked && !chkbxSource3FlowPlus.Checked && !chkbxSource3FlowMinus.Checked) || ((chkbxSource3LabData.Checked || chkbxSource3FlowPlus.Checked || chkbxSource3FlowMinus.Checked) && !LocationIsValid(atbSource3.Text)))
            {
                blHasErrors = true;
            }
            if ((!string.IsNullOrEmpty(atbSource4.Text) && !chkbxSource4LabData.Checked && !chkbxSource4FlowPlus.Checked && !chkbxSource4FlowMinus.Checked) || ((chkbxSource4LabData.Checked || chkbxSource4FlowPlus.Checked || chkbxSource4FlowMinus.Checked) && !LocationIsValid(atbSource4.Text)))
            {
                blHasErrors = true;
            }
            if ((!string.IsNullOrEmpty(atbSource5.Text) && !chkbxSource5LabData.Checked && !chkbxSource5FlowPlus.Checked && !chkbxSource5FlowMinus.Checked) || ((chkbxSource5LabData.Checked || chkbxSource5FlowPlus.Checked || chkbxSource5FlowMinus.Checked) && !LocationIsValid(atbSource5.Text)))
            {
                blHasErrors = true;
            }
            if ((!string.IsNullOrEmpty(atbSource6.Text) && !chkbxSource6LabData.Checked && !chkbxSource6FlowPlus.Checked && !chkbxSource6FlowMinus.Checked) || ((chkbxSource6LabData.Checked || chkbxSource6FlowPlus.Checked || chkbxSource6FlowMinus.Checked) && !LocationIsValid(atbSource6.Text)))
            {
                // Rows 2 to 6 repeat the row 1 test against their own controls, so a change to the
                // condition must be made in all six places.
                blHasErrors = true;
            }

            // This runs only after all six rows are checked, so a row-consistency error always
            // takes priority over the chain rules below.
            if (blHasErrors)
            {
                return "All necessary entries must be completed";
            }


            // 2) Line 1 must contain flow
            if (!chkbxSource1FlowPlus.Checked && !chkbxSource1FlowMinus.Checked)
            {
                // "Flow" means plus or minus. A row 1 with only lab checked, or with nothing
                // checked, stops here, so a form with every row empty can never return null.
                return "Line 1 must contain flow";
            }

            // 3) Line 1 flow must accumulate to lab            
            if (chkbxSource1FlowPlus.Checked || chkbxSource1FlowMinus.Checked)
            {
                // A row with flow must either carry lab itself or continue on the next row with
                // any of the three boxes. For example, row 1 plus with row 2 blank fails; row 1
                // plus with row 2 lab only passes.
                if (!chkbxSource1LabData.Checked && !chkbxSource2FlowPlus.Checked && !chkbxSource2FlowMinus.Checked && !chkbxSource2LabData.Checked)
                {
                    return "Line 1 flow must accumulate to lab";
                }
            }

            // 4) Line 1 flow leading to "lab only" must be contingous
            if (chkbxSource1FlowPlus.Checked || chkbxSource1FlowMinus.Checked)
            {
                if (!chkbxSource1LabData.Checked)
                {
                    if (chkbxSource2FlowPlus.Checked || chkbxSource2FlowMinus.Checked)
                    {
                        if (chkbxSource2LabData.Checked)
                        { 
                            // This message is reached when row 1 has flow but no lab, and row 2
                            // has both flow and lab. It requires the row that closes row 1's open
                            // flow to be lab only. For example, row 1 minus with row 2 plus and
                            // lab fails here.
                            return "Line 1 flow must accumulate to \"lab only\"";
                        }
                    }
                }
            }

            // 5) Line 2 flow must accumulate to lab
            if (chkbxSource2FlowPlus.Checked || chkbxSource2FlowMinus.Checked)
            {
                // This is rule 3 shifted down one row. An open flow on row 2 must be closed by lab
                // on row 2, or continued on row 3.
                if (!chkbxSource2LabData.Checked && !chkbxSource3FlowPlus.Checked && !chkbxSource3FlowMinus.Checked && !chkbxSource3LabData.Checked)
                {
                    return "Line 2 flow must accumulate to lab";
                }
            }

            // 6) Line 2 flow leading to "lab only" must be contingous
            if (chkbxSource2FlowPlus.Checked || chkbxSource2FlowMinus.Checked)
            {
                if (!chkbxSource2LabData.Checked)
                {
                    if (chkbxSource3FlowPlus.Checked || chkbxSource3FlowMinus.Checked)
                    {
                        if (chkbxSource3LabData.Checked)
                        {
                            // Same as rule 4 one row down. Row 3 may not combine its own flow with
                            // lab while it is closing row 2's open flow.
                            return "Line 2 flow must accumulate to \"lab only\"";
                        }
                    }
                }
            }

            // 7) Lab must have flow on the same line
            if (chkbxSource2LabData.Checked && !chkbxSource2FlowPlus.Checked && !chkbxSource2FlowMinus.Checked)
            {
                // Because && binds tighter than ||, this reads as (row 1 has no flow) or (row 1
                // has lab). So a lab-only row 2 is accepted only when row 1 left a flow open
                // without lab. For example, row 1 plus with lab, then row 2 lab only, fails.
                if (!chkbxSource1FlowPlus.Checked && !chkbxSource1FlowMinus.Checked || chkbxSource1LabData.Checked)
                {
                    return "Line 2 lab must have accompanying flow";
                }
            }

            // 8) Line 2 must have flow and/or lab if flow or lab on line 3
            if (chkbxSource3FlowPlus.Checked || chkbxSource3FlowMinus.Checked || chkbxSource3LabData.Checked)
            {
                if (!chkbxSource2FlowPlus.Checked && !chkbxSource2FlowMinus.Checked && !chkbxSource2LabData.Checked)
                {
                    // Row 3 may not be used while row 2 is blank, which keeps the used rows
                    // contiguous from row 1.
                    return "Line 2 must contain flow and/or lab";
                }
            }

            // 9) Line 3 flow must accumulate to lab
            if (chkbxSource3FlowPlus.Checked || chkbxSource3FlowMinus.Checked)
            {
                if (!chkbxSource3LabData.Checked && !chkbxSource4FlowPlus.Checked && !chkbxSource4FlowMinus.Checked && !chkbxSource4LabData.Checked)
                {
                    // An open flow on row 3 must be closed by lab on row 3, or carried into row 4.
                    return "Line 3 flow must accumulate to lab";
                }
            }

            // 10) Line 3 flow leading to "lab only" must be contingous
            if (chkbxSource3FlowPlus.Checked || chkbxSource3FlowMinus.Checked)
            {
                if (!chkbxSource3LabData.Checked)
                {
                    if (chkbxSource4FlowPlus.Checked || chkbxSource4FlowMinus.Checked)
                    {
                        if (chkbxSource4LabData.Checked)
                        {
                            // Row 4 cannot both close row 3's open flow and hold flow of its own.
                            return "Line 3 flow must accumulate to \"lab only\"";
                        }
                    }
                }
            }

            // 11) Lab must have flow on the same line
            if (chkbxSource3LabData.Checked && !chkbxSource3FlowPlus.Checked && !chkbxSource3FlowMinus.Checked)
            {
                // A lab-only row 3 needs row 2 to end with an open flow, meaning flow without lab,
                // as in rule 7.
                if (!chkbxSource2FlowPlus.Checked && !chkbxSource2FlowMinus.Checked || chkbxSource2LabData.Checked)
                {
                    return "Line 3 lab must have accompanying flow";
                }
            }

            // 12) Line 3 must have flow and/or lab if flow or lab on line 4
            if (chkbxSource4FlowPlus.Checked || chkbxSource4FlowMinus.Checked || chkbxSource4LabData.Checked)
            {
                if (!chkbxSource3FlowPlus.Checked && !chkbxSource3FlowMinus.Checked && !chkbxSource3LabData.Checked)
                {
                    // This is the gap rule again. Row 4 in use requires something on row 3.
                    return "Line 3 must contain flow and/or lab";
                }
            }

            // 13) Line 4 flow must accumulate to lab
            if (chkbxSource4FlowPlus.Checked || chkbxSource4FlowMinus.Checked)
            {
                if (!chkbxSource4LabData.Checked && !chkbxSource5FlowPlus.Checked && !chkbxSource5FlowMinus.Checked && !chkbxSource5LabData.Checked)
                {
                    // An open flow on row 4 must be closed by lab on row 4, or continue on row 5.
                    return "Line 4 flow must accumulate to lab";
                }
            }

            // 14) Line 4 flow leading to "lab only" must be contingous
            if (chkbxSource4FlowPlus.Checked || chkbxSource4FlowMinus.Checked)
            {
                if (!chkbxSource4LabData.Checked)
                {
                    if (chkbxSource5FlowPlus.Checked || chkbxSource5FlowMinus.Checked)
                    {
                        if (chkbxSource5LabData.Checked)
                        {
                            // Row 5 closing row 4's open flow must be lab only.
                            return "Line 4 flow must accumulate to \"lab only\"";
                        }
                    }
                }
            }

            // 15) Lab must have flow on the same line
            if (chkbxSource4LabData.Checked && !chkbxSource4FlowPlus.Checked && !chkbxSource4FlowMinus.Checked)
            {
                if (!chkbxSource3FlowPlus.Checked && !chkbxSource3FlowMinus.Checked || chkbxSource3LabData.Checked)
                {
                    // The same open-flow test as rule 7, checked against row 3.
                    return "Line 4 lab must have accompanying flow";
                }
            }

            // 16) Line 4 must have flow and/or lab if flow or lab on line 5
            if (chkbxSource5FlowPlus.Checked || chkbxSource5FlowMinus.Checked || chkbxSource5LabData.Checked)
            {
                if (!chkbxSource4FlowPlus.Checked && !chkbxSource4FlowMinus.Checked && !chkbxSource4LabData.Checked)
                {
                    // Row 5 in use requires row 4 to be in use.
                    return "Line 4 must contain flow and/or lab";
                }
            }

            // 17) Line 5 flow must accumulate to lab
            if (chkbxSource5FlowPlus.Checked || chkbxSource5FlowMinus.Checked)
            {
                if (!chkbxSource5LabData.Checked && !chkbxSource6FlowPlus.Checked && !chkbxSource6FlowMinus.Checked && !chkbxSource6LabData.Checked)
                {
                    // An open flow on row 5 must be closed by lab on row 5, or continue on row 6.
                    return "Line 5 flow must accumulate to lab";
                }
            }

            // 18) Line 5 flow leading to "lab only" must be contingous
            if (chkbxSource5FlowPlus.Checked || chkbxSource5FlowMinus.Checked)
            {
                if (!chkbxSource5LabData.Checked)
                {
                    if (chkbxSource6FlowPlus.Checked || chkbxSource6FlowMinus.Checked)
                    {
                        if (chkbxSource6LabData.Checked)
                        {
                            // Row 6 closing row 5's open flow must be lab only.
                            return "Line 5 flow must accumulate to \"lab only\"";
                        }
                    }
                }
            }

            // 19) Lab must have flow on same line
            if (chkbxSource5LabData.Checked && !chkbxSource5FlowPlus.Checked && !chkbxSource5FlowMinus.Checked)
            {
                if (!chkbxSource4FlowPlus.Checked && !chkbxSource4FlowMinus.Checked || chkbxSource4LabData.Checked)
                {
                    // A lab-only row 5 is accepted only when row 4 has flow and no lab.
                    return "Line 5 lab must have accompanying flow";
                }
            }

            // 20) Line 5 must have flow and/or lab if flow or lab on line 6
            if (chkbxSource6FlowPlus.Checked || chkbxSource6FlowMinus.Checked || chkbxSource6LabData.Checked)
            {
                if (!chkbxSource5FlowPlus.Checked && !chkbxSource5FlowMinus.Checked && !chkbxSource5LabData.Checked)
                {
                    // Row 6 in use requires row 5 to be in use.
                    return "Line 5 must contain flow and/or lab";
                }
            }

            // 21) Line 6 flow must accumulate to lab
            if (chkbxSource6FlowPlus.Checked || chkbxSource6FlowMinus.Checked)
            {
                if (!chkbxSource6LabData.Checked)
                {
                    // Row 6 has no following row to carry the flow, so any flow here must be
                    // closed by lab on the same row.
                    return "Line 6 must contain lab";
                }
            }

            // 22) Lab must have accompanying flow
            if (chkbxSource6LabData.Checked && !chkbxSource6FlowPlus.Checked && !chkbxSource6FlowMinus.Checked)
            {
                if (!chkbxSource5FlowPlus.Checked && !chkbxSource5FlowMinus.Checked || chkbxSource5LabData.Checked)
                {
                    // A lab-only row 6 is accepted only when row 5 leaves a flow open with no lab.
                    return "Line 6 lab must have accompanying flow";
                }
            }                          

            // This is reached only when row 1 has flow and every row and chain rule above has
            // passed.
            return null;
        }
    }
}
