using System;
using System.Linq;
using System.Windows.Forms;

namespace DrasaNex
{
    /// <summary>
    /// Drives one set of limit controls: two selectors, two value fields and their labels. Selector
    /// index 0 is off, 1 opens the secondary selector of combined categories, and 2 is cycle
    /// output.
    /// </summary>
    public class LimitLogic
    {
        /// <summary>
        /// Enumeration describing the limit types.
        /// </summary>
        public enum LimitType : int
        {
            LimitOff = 0,
            LimitCycleOutput,
            LimitRate,
            LimitTotal,
            LimitGrandTotal,      
            LimitRatio
        }

        /// <summary>
        /// Sub-types of the combined limit categories.
        /// </summary>
        public enum LimitSubType : int
        { 
            RateA = 0,
            TotalA,
            GrandTotalA,
            RateB,
            TotalB,
            GrandTotalB,
            Warning1,
            Alarm1,
            Warning2,
            Alarm2
        }
        private ComboBox Selector;
        private ComboBox SecondarySelector;
        private NumericUpDown ValueOne;
        private NumericUpDown ValueTwo;
        private Label LabelOne;
        private Label LabelTwo;
        private Label UnitLabelOne;
        private Label UnitLabelTwo;
        private string RateUnits;
        private string TotalUnits;

        /// <summary>
        /// Constructor for the LimitLogic class.
        /// </summary>
        /// <param name="selector">ComboBox control for selecting a limit type.</param>
        /// <param name="secondarySelector">ComboBox control for selecting a limit subtype.</param>
        /// <param name="valueOne">NumericUpDown control for inputting a limit.</param>
        /// <param name="valueTwo">NumericUpDown control for inputting a second limit (for margins).</param>
        /// <param name="labelOne">Label for valueOne.</param>
        /// <param name="labelTwo">Label for valueTwo.</param>
        /// <param name="unitLabelOne">Unit label for valueOne.</param>
        /// <param name="unitLabelTwo">Unit label for valueTwo.</param>
        /// <param name="rateUnits">Current rate unit-set.</param>
        /// <param name="totalUnits">Current total unit-set.</param>
        /// <param name="MAX_VALUE">The highest limit that can be set on this channel (generally the FS rate).</param>
        public LimitLogic(ComboBox selector, ComboBox secondarySelector, NumericUpDown valueOne, NumericUpDown valueTwo,
                          Label labelOne, Label labelTwo, Label unitLabelOne, Label unitLabelTwo, string rateUnits, string totalUnits, decimal MAX_VALUE)
        {
            // The controls are kept, not copied, so every later call reads and changes the live
            // form.
            Selector = selector;
            SecondarySelector = secondarySelector;
            ValueOne = valueOne;
            ValueTwo = valueTwo;
            LabelOne = labelOne;
            LabelTwo = labelTwo;
            UnitLabelOne = unitLabelOne;
            UnitLabelTwo = unitLabelTwo;
            RateUnits = rateUnits;
            TotalUnits = totalUnits;

            // Both fields share one ceiling, so a margin can never be set higher than the limit
            // itself could be.
            ValueOne.Maximum = MAX_VALUE;
            ValueTwo.Maximum = MAX_VALUE;
        }

        /// <summary>
        /// Gets which limit type is currently selected.
        /// </summary>
        /// <returns>The LimitType selected.</returns>
        public LimitType getLimitType()
        {
            // Falls back to LimitOff for a selector index outside 0 to 2, including -1 when
            // nothing is selected.
            LimitType type = LimitType.LimitOff;

            int index = Selector.SelectedIndex;

            switch (index)
            {
                case 0:
                    type = LimitType.LimitOff;
                    break;
                case 1:
                    // Secondary indices 0 to 5 come in A/B pairs (0 and 3 rate, 1 and 4 total, 2
                    // and 5 grand total), so A and B give the same LimitType. Use getLimitSubType
                    // to tell them apart. Indices 6 to 9 are all ratio.
                    switch (SecondarySelector.SelectedIndex)
                    {
                        case 0:
                            type = LimitType.LimitRate;
                            break;
                        case 1:
                            type = LimitType.LimitTotal;
                            break;
                        case 2:
                            type = LimitType.LimitGrandTotal;
                            break;
                        case 3:
                            type = LimitType.LimitRate;
                            break;
                        case 4:
                            type = LimitType.LimitTotal;
                            break;
                        case 5:
                            type = LimitType.LimitGrandTotal;
                            break;
                        case 6:
                            type = LimitType.LimitRatio;
                            break;
                        case 7:
                            type = LimitType.LimitRatio;
                            break;
                        case 8:
                            type = LimitType.LimitRatio;
                            break;
                        case 9:
                            type = LimitType.LimitRatio;
                            break;
                    }
                    break;
                case 2:
                    type = LimitType.LimitCycleOutput;
                    break;
            }

            return type;
        }

        /// <summary>
        /// Gets which sub-type is currently selected.
        /// </summary>
        /// <returns>LimitSubType </returns>
        public LimitSubType getLimitSubType()
        {
            // The secondary selector's item order matches the LimitSubType values 0 to 9, so the
            // index is cast directly. An index of 10 or more returns RateA.
            LimitSubType type = LimitSubType.RateA;

            if (SecondarySelector.SelectedIndex < 10)
            {
                type = (LimitSubType)SecondarySelector.SelectedIndex;
            }

            return type;
        }


        /// <summary>
        /// Set the limit type that is selected.
        /// </summary>
        /// <param name="type">Which of the limit types to set.</param>
        public void setLimitType(int type, int subtype)
        {
            // The type argument follows LimitType's numbering, not the selector's item order.
            // Value 1 (cycle output) selects item 2. Values 2 to 5 all share the combined item 1,
            // and subtype then picks the entry.
            switch (type)
            {
                case 0:
                    Selector.SelectedIndex = 0;
                    break;
                case 1:
                    Selector.SelectedIndex = 2;
                    break;
                case 2: // rate
                    Selector.SelectedIndex = 1;
                    break;
                case 3: // total
                    Selector.SelectedIndex = 1;
                    break;
                case 4: // grand total
                    Selector.SelectedIndex = 1;
                    break;
                case 5: // ratio
                    Selector.SelectedIndex = 1;
                    break;
            }

            // A subtype past the end of the secondary list leaves its current selection unchanged.
            if (subtype < SecondarySelector.Items.Count)
            {
                SecondarySelector.SelectedIndex = subtype;
            }
        }

        /// <summary>
        /// Resets all of the components on the page so that they are not selected and 
        /// only the first combo box is available (fastest and safest way get to a known state).
        /// </summary>
        public void resetView()
        {
            Selector.Visible = true;
            SecondarySelector.Visible = false;
            ValueOne.Visible = false;
            ValueTwo.Visible = false;
            LabelOne.Visible = false;
            LabelOne.Text = "";
            UnitLabelOne.Text = "";
            LabelTwo.Visible = false;
            LabelTwo.Text = "";
            UnitLabelTwo.Text = "";
        }


        /// <summary>
        /// Show the correct fields depending on which limit type is selected.
        /// </summary>
        public void updateView()
        {
            // The reset comes first so fields shown for an earlier choice are hidden before the
            // new set is shown.
            resetView();

            int index = Selector.SelectedIndex;

            switch (index)
            {
                case 1:
                    SecondarySelector.Visible = true;
                    break;
                case 2:
                    ValueOne.Visible = true;
                    LabelOne.Visible = true;
                    LabelOne.Text = "Cycle Volume";
                    UnitLabelOne.Text = TotalUnits;
                    break;
                // Off shows only the main selector. The return skips the secondary switch below.
                case 0:
                    return;
            }

            // dropdown [1]
            if (SecondarySelector.Visible == true)
            {
                // Only rate entries use the second field, as a margin in rate units. Totals use
                // one field in total units. Ratio entries 6 to 9 show no value fields.
                switch (SecondarySelector.SelectedIndex)
                {
                    case 0: // rate a
                        ValueOne.Visible = true;
                        ValueTwo.Visible = true;
                        LabelOne.Visible = true;
                        LabelOne.Text = "Rate";
                        UnitLabelOne.Text = RateUnits;
                        LabelTwo.Visible = true;
                        LabelTwo.Text = "Margin";
                        UnitLabelTwo.Text = RateUnits;
                        break;
                    case 1:// total A
                        ValueOne.Visible = true;
                        LabelOne.Visible = true;
                        LabelOne.Text = "Total";
                        UnitLabelOne.Text = TotalUnits;
                        break;
                    case 2: // grand total A
                        ValueOne.Visible = true;
                        LabelOne.Visible = true;
                        LabelOne.Text = "Grand Total";
                        UnitLabelOne.Text = TotalUnits;
                        break;
                    case 3: // rate b
                        ValueOne.Visible = true;
                        ValueTwo.Visible = true;
                        LabelOne.Visible = true;
                        LabelOne.Text = "Rate";
                        UnitLabelOne.Text = RateUnits;
                        LabelTwo.Visible = true;
                        LabelTwo.Text = "Margin";
                        UnitLabelTwo.Text = RateUnits;
                        break;
                    case 4: // total B
                        ValueOne.Visible = true;
                        LabelOne.Visible = true;
                        LabelOne.Text = "Total";
                        UnitLabelOne.Text = TotalUnits;
                        break;
                    case 5: // grand total B
                        ValueOne.Visible = true;
                        LabelOne.Visible = true;
                        LabelOne.Text = "Grand Total";
                        UnitLabelOne.Text = TotalUnits;
                        break;
                }
            }
        }
    }
}
