/*
 * Shows or hides four numeric inputs and their labels to match the analog output type picked in a
 * combo box, and maps the picked index to an AnalogOutputType. The owning form hands in all the
 * controls once, through the constructor. After that, updateView clears every input through
 * resetView and then shows the slots whose text in fieldConfigurations is not empty.
 * getAnalogOutputType reads the same SelectedIndex, so the two agree only while the combo box
 * lists the types in enum order.
 */
using System.Windows.Forms;

namespace DrasaNex
{
    public class AnalogOutputLogic
    {

        /// <summary>
        /// Member order fixes the numbers: AnalogFixed is 0 and AnalogGrandTotalB is 6, so a combo
        /// box index from 0 to 6 can be cast straight to this type; AnalogDisable is 10.
        /// </summary>
        public enum AnalogOutputType
        {
            AnalogFixed ,
            AnalogRateA,
            AnalogTotalA,
            AnalogGrandTotalA,
            AnalogRateB,
            AnalogTotalB,
            AnalogGrandTotalB,
            AnalogRatioAB,
            AnalogRatioBA,
            AnalogRateAMinusB,
            AnalogDisable,
            
        }

        private ComboBox Selector;
        private NumericUpDown[] Inputs = new NumericUpDown[4];
        private Label[] Labels = new Label[4];

        /// <summary>
        /// One row for each selectable type, indexed by SelectedIndex 0–6 and by input slot 0–3; an
        /// empty cell keeps that slot hidden. Rows 4–6 reuse the labels of rows 1–3 for channel B.
        /// There are only seven rows, so updateView must not index past 6.
        /// </summary>
        private string[,] fieldConfigurations = new string[,] { {"Fixed mA Output", "", "", "" } ,
                                                                 {"Max Flow Rate", "Min Flow Rate" , "Max Flow mA", "Min Flow mA"} ,
                                                                 {"Zero Total mA", "Max Total Value", "Max Total mA", "" } ,
                                                                 {"Zero Grand Total mA", "Max Grand Total Value" , "Max Grand Total mA", ""} ,
                                                                 {"Max Flow Rate", "Min Flow Rate" , "Max Flow mA", "Min Flow mA"} ,
                                                                 {"Zero Total mA", "Max Total Value", "Max Total mA", "" } ,
                                                                 {"Zero Grand Total mA", "Max Grand Total Value" , "Max Grand Total mA", ""}  };

        /// <summary>
        /// Ends with updateView, so the combo box must already exist; with nothing selected (index
        /// -1), every input ends up hidden.
        /// </summary>
        public AnalogOutputLogic(ComboBox selector, NumericUpDown input1, NumericUpDown input2, NumericUpDown input3, NumericUpDown input4, 
                                 Label input1Label, Label input2Label, Label input3Label, Label input4Label)
        {
            Inputs[0] = input1;
            Inputs[1] = input2;
            Inputs[2] = input3;
            Inputs[3] = input4;
            Labels[0] = input1Label;
            Labels[1] = input2Label;
            Labels[2] = input3Label;
            Labels[3] = input4Label;

            Selector = selector;
            updateView();
        }

        /// <summary>
        /// Every input is also set to 0, so whatever the user typed or the device returned is lost
        /// each time the view is rebuilt.
        /// </summary>
        public void resetView()
        {
            foreach (NumericUpDown input in Inputs)
            {
                input.Visible = false;
                input.Value = 0;
            }
            foreach (Label label in Labels)
            {
                label.Visible = false;
                label.Text = "";
            }
        }

        public void updateView()
        {
            resetView();

            // An index outside 0–6, such as -1 for no selection or 7 for a Disabled entry, leaves
            // every input hidden.
            if (Selector.SelectedIndex < 7 && Selector.SelectedIndex >= 0 )
            {
                for (int a = 0; a < 4; a++)
                {
                    // For index 2 (Total A), slots 0–2 show "Zero Total mA", "Max Total Value" and
                    // "Max Total mA", and slot 3 stays hidden.
                    if (fieldConfigurations[Selector.SelectedIndex, a] != "")
                    {
                        Inputs[a].Visible = true;
                        Labels[a].Visible = true;
                        Labels[a].Text = fieldConfigurations[Selector.SelectedIndex, a];
                    }
                }
            }
        }

        /// <summary>
        /// Indexes 0–6 map to the type with the same number; anything else, including -1 and 7,
        /// gives AnalogDisable.
        /// </summary>
        public AnalogOutputLogic.AnalogOutputType getAnalogOutputType()
        {
            AnalogOutputLogic.AnalogOutputType analogOutputType = AnalogOutputLogic.AnalogOutputType.AnalogDisable ;

            switch(Selector.SelectedIndex)
            {
                case 0: 
                    {
                        analogOutputType = AnalogOutputLogic.AnalogOutputType.AnalogFixed;
                        break;
                    }
                case 1:
                    {
                        analogOutputType = AnalogOutputLogic.AnalogOutputType.AnalogRateA;
                        break;
                    }
                case 2:
                    {
                        analogOutputType = AnalogOutputLogic.AnalogOutputType.AnalogTotalA;
                        break;
                    }
                case 3:
                    {
                        analogOutputType = AnalogOutputLogic.AnalogOutputType.AnalogGrandTotalA;
                        break;
                    }
                case 4:
                    {
                        analogOutputType = AnalogOutputLogic.AnalogOutputType.AnalogRateB;
                        break;
                    }
                case 5:
                    {
                        analogOutputType = AnalogOutputLogic.AnalogOutputType.AnalogTotalB;
                        break;
                    }
                case 6:
                    {
                        analogOutputType = AnalogOutputLogic.AnalogOutputType.AnalogGrandTotalB;
                        break;
                    }
                default:
                    {
                        analogOutputType = AnalogOutputLogic.AnalogOutputType.AnalogDisable;
                        break;
                    }
            }

            return analogOutputType;

        }
    }
}
