/*
 * Shows and edits two limit settings on the device, using the parent form's command channel. The
 * constructor asks the device for unit strings, the model number and each limit's type and output
 * subtype. It narrows the second dropdowns to that model's choices and hands each group box's
 * controls to its own LimitLogic instance. When the form is shown, the numeric values for each
 * limit's current type are fetched into the spin boxes. The Set button writes values, subtype and
 * type back, then closes. Every read is a sendGetCommand followed by a lookup in
 * parentForm.getData at the same address index, so a failed command leaves that field's default in
 * place.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Globalization;

namespace DrasaNex
{
	public class frmLimits : Form
	{
		/// <summary>
		/// Source of all device input and output; after a successful sendGetCommand, this form
		/// reads the reply text from getData at the address's int value and parses it itself.
		/// </summary>
		private frmMX9000 parentForm;
		/// <summary>
		/// One LimitLogic per group box: it gets that box's two combos, two spin boxes, two labels,
		/// two unit labels and the unit strings. It supplies the type and subtype used when reading
		/// and writing values.
		/// </summary>
		private LimitLogic LimitOne;
		private LimitLogic LimitTwo;
		
		/// <summary>
		/// Exclusive upper bound for values read back from the device, so a reply equal to it is
		/// skipped; it is also passed to both LimitLogic instances.
		/// </summary>
		public decimal LIMIT_MAX_VALUE = (decimal)9999999.99;
		/// <summary>
		/// Everything read here is gathered before either LimitLogic exists, because each instance
		/// takes its unit strings when it is constructed.
		/// </summary>
		public frmLimits(SerialPort serialPort, frmMX9000 parent)
		{
			parentForm = parent;
			InitializeComponent();
			
			// tempInt is reused in turn for the first time-unit index, the second rate-unit index
			// and the model number; each use overwrites it before it is read, so nothing carries
			// across.
			int tempInt = 0;
			int tempInt2 = 0;
			int rateSelected = 0;
			
			string rateUnits = "";
			string totalUnits = "";
			string rateUnits2 = "";
			string totalUnits2 = "";
			
			// Both get commands must succeed before the two unit slots are read, because
			// those slots are filled by these two commands. If any step fails, rateUnits stays an
			// empty string.
			if(parentForm.sendGetCommand(MX9000GetAddress.RateUnitsSelectedString) &&
			   parentForm.sendGetCommand(MX9000GetAddress.TimeUnitsSelectedString) &&
			   int.TryParse(parentForm.getData[(int)MX9000GetAddress.RateUnitsSelectedString], out rateSelected) &&
			   int.TryParse(parentForm.getData[(int)MX9000GetAddress.TimeUnitsSelectedString], out tempInt)) {
				// Rate text is built from two indices, rate unit and time unit, while the total
				// units below are used as raw reply text with no parsing.
				rateUnits = parentForm.getRateString(rateSelected, tempInt);
			}
			if(parentForm.sendGetCommand(MX9000GetAddress.RateUnitsSelectedString2) &&
			     parentForm.sendGetCommand(MX9000GetAddress.TimeUnitsSelectedString2) &&
			     int.TryParse(parentForm.getData[(int)MX9000GetAddress.RateUnitsSelectedString2], out tempInt) &&
			     int.TryParse(parentForm.getData[(int)MX9000GetAddress.TimeUnitsSelectedString2], out tempInt2)) {
				rateUnits2 = parentForm.getRateString(tempInt, tempInt2);
			 }
			
			// A failed command leaves totalUnits as the empty string, and LimitLogic receives it
			// as is.
			if(parentForm.sendGetCommand(MX9000GetAddress.TotalUnitsSelectedString)) {
				totalUnits = parentForm.getData[(int)MX9000GetAddress.TotalUnitsSelectedString];
			}
			if(parentForm.sendGetCommand(MX9000GetAddress.TotalUnitsSelectedString2)) {
				totalUnits2 = parentForm.getData[(int)MX9000GetAddress.TotalUnitsSelectedString2];
			}
			
			#region Disable dropdown
			// If the model query or its parse fails, the designer's six-item lists stay. On
			// success both lists are cleared first, so a model number outside 1 to 3 leaves them
			// empty.
			if(parentForm.sendGetCommand(MX9000GetAddress.ModelNumber) && 
			   int.TryParse(parentForm.getData[(int)MX9000GetAddress.ModelNumber], out tempInt))
			{
				// Each list extends the previous one with the same leading items, so the first
				// three, and then the first six, positions hold the same text in every list.
				string[] modelFlowCombine = new[] {"Rate A", "Total A", "Grand Total A"};
				string[] modelFlowTemp = new[] {"Rate A", "Total A", "Grand Total A", "Rate B", "Total B", "Grand Total B"};
				string[] model587Pro = new[] {"Rate A", "Total A", "Grand Total A", "Rate B", "Total B", "Grand Total B", "Warning AB", "Alarm AB", "Warning BA", "Alarm BA"};
				
				Limit1DropDown2.Items.Clear();
				Limit2DropDown2.Items.Clear();
			
				switch(tempInt) {
					case 1: /* FlowCombine*/
						Limit1DropDown2.Items.AddRange(modelFlowCombine);
						Limit2DropDown2.Items.AddRange(modelFlowCombine);
						break;
					case 2: /* Flow + Temp */
						Limit1DropDown2.Items.AddRange(modelFlowTemp);
						Limit2DropDown2.Items.AddRange(modelFlowTemp);
						break;
					case 3: /* 587-Pro */
						Limit1DropDown2.Items.AddRange(model587Pro);
						Limit2DropDown2.Items.AddRange(model587Pro);
						break;
				}
			}
			#endregion
			#region Read Configuration Data
			// A failed query or an unparsable reply leaves a type at 0, and that 0 is still passed
			// to setLimitType.
			int LimitOneType = 0;
			int LimitTwoType = 0;
			if(parentForm.sendGetCommand(MX9000GetAddress.Limit1Type)) {
				int.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit1Type], out LimitOneType);
			}
			int FrequencyOneType = 0;
			int FrequencyTwoType = 0;
			if(parentForm.sendGetCommand(MX9000GetAddress.Limit1FrequencyOutputMainType)) {
				int.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit1FrequencyOutputMainType], out FrequencyOneType);
			}
			if(parentForm.sendGetCommand(MX9000GetAddress.Limit2Type)) {
				int.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit2Type], out LimitTwoType);	
			}
			if(parentForm.sendGetCommand(MX9000GetAddress.Limit2FrequencyOutputMainType)) {
				int.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit2FrequencyOutputMainType], out FrequencyTwoType);
			}
			
			#endregion
			// Create LimitLogic objects
			LimitOne = new LimitLogic(
				this.Limit1DropDown1,
				this.Limit1DropDown2,
				this.Limit1_Num1,
				this.Limit1_Num2,
				this.Limit1Label1,
				this.Limit1Label2,
				this.Limit1_Num1Unit,
				this.Limit1_Num2Unit,
				rateUnits,
				totalUnits,
				LIMIT_MAX_VALUE);
			LimitTwo = new LimitLogic(
				this.Limit2DropDown1,
				this.Limit2DropDown2,
				this.Limit2_Num1,
				this.Limit2_Num2,
				this.Limit2Label1,
				this.Limit2Label2,
				this.Limit2_Num1Unit,
				this.Limit2_Num2Unit,
				rateUnits2,
				totalUnits2,
				LIMIT_MAX_VALUE);
			LimitOne.setLimitType(LimitOneType, FrequencyOneType);
			LimitTwo.setLimitType(LimitTwoType, FrequencyTwoType);
			
			LimitOne.updateView();
			LimitTwo.updateView();
		}		
		
		#region Button Event Functions
		/// <summary>
		/// Values are sent before Close because Close raises FormClosing, which makes the parent
		/// reread the limit type. Closing the window any other way sends nothing to the device.
		/// </summary>
		void OkayButton_Click(object sender, EventArgs e)
		{
			setChangedValues();
			Close();
		}
		#endregion
		
		#region Combo Box event functions
		/// <summary>
		/// Each combo change re-runs updateView for its own limit only; the other limit's controls
		/// are untouched.
		/// </summary>
		void Limit1DropDown1_SelectedIndexChanged(object sender, EventArgs e)
		{
			LimitOne.updateView();
		}
		void Limit1DropDown2_SelectedIndexChanged(object sender, EventArgs e)
		{
			LimitOne.updateView();
		}
		void Limit2DropDown1_SelectedIndexChanged(object sender, EventArgs e)
		{
			LimitTwo.updateView();
		}
		void Limit2DropDown2_SelectedIndexChanged(object sender, EventArgs e)
		{
			LimitTwo.updateView();
		}
		#endregion
		#region Getting and putting values
		private void setChangedValues()
		{
			// "--" is DropDown1's designer text. While a combo still shows it, that limit is not
			// written at all, neither its value nor its type.
			if(Limit1DropDown1.Text != "--") {
				SetLimit1Values();
			}
			if(Limit2DropDown1.Text != "--") { 
				SetLimit2Values(); 
			}
		}
		/// <summary>
		/// Fetches only the fields for the current type: rate reads two values (rate into Num1,
		/// margin into Num2), and cycle output, total and grand total read one value into Num1. Any
		/// other type fetches nothing. Replies are parsed with the invariant culture and
		/// NumberStyles.Number, so "1234.5" gives 1234.5 and "1,234" gives 1234 because thousands
		/// separators are allowed.
		/// </summary>
		private void GetLimit1Values()
		{
			LimitLogic.LimitType limitOneType = LimitOne.getLimitType();
			switch(limitOneType)
			{
				case LimitLogic.LimitType.LimitCycleOutput:
					if(parentForm.sendGetCommand(MX9000GetAddress.Limit1CycleVolumeTypeOutput))
					{
						decimal limitOneValue = 0;
						// A reply that does not parse turns the field red and keeps the designer
						// default of 1.0. A reply that parses but is too large, or below the
						// field's minimum, is skipped with no mark.
						if(decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit1CycleVolumeTypeOutput], NumberStyles.Number, CultureInfo.InvariantCulture, out limitOneValue)) {
							// The check is a strict less-than, so a reply of exactly 9999999.99 is
							// skipped, as is any reply below the spin box Minimum.
							if(limitOneValue < LIMIT_MAX_VALUE && limitOneValue >= Limit1_Num1.Minimum)
								Limit1_Num1.Value = limitOneValue;
						}
						else {
							Limit1_Num1.BackColor = System.Drawing.Color.Red;
						}
					}
					break;
				case LimitLogic.LimitType.LimitRate:
					if(parentForm.sendGetCommand(MX9000GetAddress.Limit1RateValue))
					{
						decimal limitOneValue = 0;
						if(decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit1RateValue], NumberStyles.Number, CultureInfo.InvariantCulture, out limitOneValue)) {
							if(limitOneValue < LIMIT_MAX_VALUE && limitOneValue >= Limit1_Num1.Minimum)
								Limit1_Num1.Value = limitOneValue;
						}
						else {
							Limit1_Num1.BackColor = System.Drawing.Color.Red;
						}
					}
					// The margin is fetched independently of the rate value, so one can turn red
					// while the other fills.
					if(parentForm.sendGetCommand(MX9000GetAddress.Limit1Margin))
					{
						decimal limitOneValue = 0;
						if(decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit1Margin], NumberStyles.Number, CultureInfo.InvariantCulture, out limitOneValue)) {
							if(limitOneValue < LIMIT_MAX_VALUE && limitOneValue >= Limit1_Num2.Minimum)
								Limit1_Num2.Value = limitOneValue;
						}
						else {
							Limit1_Num2.BackColor = System.Drawing.Color.Red;
						}
					}
					break;
				case LimitLogic.LimitType.LimitTotal:
					if(parentForm.sendGetCommand(MX9000GetAddress.Limit1TotalValue))
					{
						decimal limitOneValue = 0;
						if(decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit1TotalValue], NumberStyles.Number, CultureInfo.InvariantCulture, out limitOneValue)) {
							if(limitOneValue < LIMIT_MAX_VALUE && limitOneValue >= Limit1_Num1.Minimum)
								Limit1_Num1.Value = limitOneValue;
						}
						else {
							Limit1_Num1.BackColor = System.Drawing.Color.Red;
						}
					}
					break;
				case LimitLogic.LimitType.LimitGrandTotal:
					if(parentForm.sendGetCommand(MX9000GetAddress.Limit1GrandTotalValue))
					{
						decimal limitOneValue = 0;
						if(decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit1GrandTotalValue], NumberStyles.Number, CultureInfo.InvariantCulture, out limitOneValue)) {
							if(limitOneValue < LIMIT_MAX_VALUE && limitOneValue >= Limit1_Num1.Minimum)
								Limit1_Num1.Value = limitOneValue;
						}
						else {
							Limit1_Num1.BackColor = System.Drawing.Color.Red;
						}
					}
					break;
			}
		}
		/// <summary>
		/// Sends the value or values for the current type, then the subtype, then the type, in that
		/// order. A type outside the four cases sends only subtype and type. Values come straight
		/// from the spin boxes, so each stays within its control's Minimum and Maximum.
		/// </summary>
		private void SetLimit1Values()
		{
			LimitLogic.LimitType limitOneType = LimitOne.getLimitType();
			LimitLogic.LimitSubType limitOneSubType = LimitOne.getLimitSubType();
			switch(limitOneType) {
				case LimitLogic.LimitType.LimitCycleOutput:
					parentForm.sendSetCommand(MX9000SetAddress.Limit1CycleVolumeTypeOutput, Limit1_Num1.Value);
					break;
				case LimitLogic.LimitType.LimitRate:
					parentForm.sendSetCommand(MX9000SetAddress.Limit1RateValue, Limit1_Num1.Value);
					parentForm.sendSetCommand(MX9000SetAddress.Limit1Margin, Limit1_Num2.Value);
					break;
				case LimitLogic.LimitType.LimitTotal:
					parentForm.sendSetCommand(MX9000SetAddress.Limit1TotalValue, Limit1_Num1.Value);
					break;
				case LimitLogic.LimitType.LimitGrandTotal:
					parentForm.sendSetCommand(MX9000SetAddress.Limit1GrandTotalValue, Limit1_Num1.Value);
					break;
			}
			// Both enums are sent as their int values, matching the ints the constructor reads
			// back from Limit1FrequencyOutputMainType and Limit1Type.
			parentForm.sendSetCommand(MX9000SetAddress.Limit1FrequencyOutputMainType, (int)limitOneSubType);
			parentForm.sendSetCommand(MX9000SetAddress.Limit1Type, (int)limitOneType);
		}
		/// <summary>
		/// Same flow as GetLimit1Values with limit 2 addresses and controls; any change to one
		/// should be mirrored in the other.
		/// </summary>
		private void GetLimit2Values()
		{
			LimitLogic.LimitType limitTwoType = LimitTwo.getLimitType();
			switch(limitTwoType)
			{
				case LimitLogic.LimitType.LimitCycleOutput:
					if(parentForm.sendGetCommand(MX9000GetAddress.Limit2CycleVolumeTypeOutput))
					{
						decimal limitTwoValue = 0;
						if(decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit2CycleVolumeTypeOutput], NumberStyles.Number, CultureInfo.InvariantCulture, out limitTwoValue)) {
							if(limitTwoValue < LIMIT_MAX_VALUE && limitTwoValue >= Limit2_Num1.Minimum)
								Limit2_Num1.Value = limitTwoValue;
						}
						else {
							Limit2_Num1.BackColor = System.Drawing.Color.Red;
						}
					}
					break;
				case LimitLogic.LimitType.LimitRate:
					if(parentForm.sendGetCommand(MX9000GetAddress.Limit2RateValue))
					{
						decimal limitTwoValue = 0;
						if(decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit2RateValue], NumberStyles.Number, CultureInfo.InvariantCulture, out limitTwoValue)) {
							if(limitTwoValue < LIMIT_MAX_VALUE && limitTwoValue >= Limit2_Num1.Minimum)
								Limit2_Num1.Value = limitTwoValue;
						}
						else {
							Limit2_Num1.BackColor = System.Drawing.Color.Red;
						}
					}
					if(parentForm.sendGetCommand(MX9000GetAddress.Limit2Margin))
					{
						decimal limitTwoValue = 0;
						if(decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit2Margin], NumberStyles.Number, CultureInfo.InvariantCulture, out limitTwoValue)) {
							if(limitTwoValue < LIMIT_MAX_VALUE && limitTwoValue >= Limit2_Num2.Minimum)
								Limit2_Num2.Value = limitTwoValue;
						}
						else {
							Limit2_Num2.BackColor = System.Drawing.Color.Red;
						}
					}
					break;
				case LimitLogic.LimitType.LimitTotal:
					if(parentForm.sendGetCommand(MX9000GetAddress.Limit2TotalValue))
					{
						decimal limitTwoValue = 0;
						if(decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit2TotalValue], NumberStyles.Number, CultureInfo.InvariantCulture, out limitTwoValue)) {
							if(limitTwoValue < LIMIT_MAX_VALUE && limitTwoValue >= Limit2_Num1.Minimum)
								Limit2_Num1.Value = limitTwoValue;
						}
						else {
							Limit2_Num1.BackColor = System.Drawing.Color.Red;
						}
					}
					break;
				case LimitLogic.LimitType.LimitGrandTotal:
					if(parentForm.sendGetCommand(MX9000GetAddress.Limit2GrandTotalValue))
					{
						decimal limitTwoValue = 0;
						if(decimal.TryParse(parentForm.getData[(int)MX9000GetAddress.Limit2GrandTotalValue], NumberStyles.Number, CultureInfo.InvariantCulture, out limitTwoValue)) {
							if(limitTwoValue < LIMIT_MAX_VALUE && limitTwoValue >= Limit2_Num1.Minimum)
								Limit2_Num1.Value = limitTwoValue;
						}
						else {
							Limit2_Num1.BackColor = System.Drawing.Color.Red;
						}
					}
					break;
			}
		}
		/// <summary>
		/// Mirror of SetLimit1Values for limit 2, with the same order: value or values, then
		/// subtype, then type.
		/// </summary>
		private void SetLimit2Values()
		{
			LimitLogic.LimitType limitTwoType = LimitTwo.getLimitType();
			LimitLogic.LimitSubType limitTwoSubType = LimitTwo.getLimitSubType();
			switch(limitTwoType) {
				case LimitLogic.LimitType.LimitCycleOutput:
					parentForm.sendSetCommand(MX9000SetAddress.Limit2CycleVolumeTypeOutput, Limit2_Num1.Value);
					break;
				case LimitLogic.LimitType.LimitRate:
					parentForm.sendSetCommand(MX9000SetAddress.Limit2RateValue, Limit2_Num1.Value);
					parentForm.sendSetCommand(MX9000SetAddress.Limit2Margin, Limit2_Num2.Value);
					break;
				case LimitLogic.LimitType.LimitTotal:
					parentForm.sendSetCommand(MX9000SetAddress.Limit2TotalValue, Limit2_Num1.Value);
					break;
				case LimitLogic.LimitType.LimitGrandTotal:
					parentForm.sendSetCommand(MX9000SetAddress.Limit2GrandTotalValue, Limit2_Num1.Value);
					break;					
			}
			parentForm.sendSetCommand(MX9000SetAddress.Limit2FrequencyOutputMainType, (int)limitTwoSubType);
			parentForm.sendSetCommand(MX9000SetAddress.Limit2Type, (int)limitTwoType);
		}
		#endregion
		
		#region Form Functions
		/// <summary>
		/// Runs for Set and for any other close, so the parent gets its buttons back and rereads
		/// the limit type either way. This form must be in parentForm.FormList. Otherwise IndexOf
		/// returns -1 and RemoveAt throws ArgumentOutOfRangeException.
		/// </summary>
		void frmLimits_FormClosing(object sender, FormClosingEventArgs e)
		{
			parentForm.unlockButtons();
			parentForm.updateLimitType();
			
			int index = parentForm.FormList.IndexOf(this);
			parentForm.FormList.RemoveAt(index);
		}
		/// <summary>
		/// Values are fetched once the form is on screen, using the type each LimitLogic holds from
		/// the constructor's setLimitType call.
		/// </summary>
		void frmLimits_Shown(object sender, EventArgs e)
		{
			LimitOne.updateView();
			LimitTwo.updateView();
			GetLimit1Values();
			GetLimit2Values();
		}
		
		#endregion
		#region designer windows code
			/// <summary>
			/// Designer layout: each group box's second combo and both spin boxes start hidden, and
			/// the spin boxes show one decimal place with arrow keys not intercepted. It wires the
			/// four combo handlers, the Set button, FormClosing and Shown.
			/// </summary>
			void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLimits));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Limit1_Num2Unit = new System.Windows.Forms.Label();
			this.Limit1_Num1Unit = new System.Windows.Forms.Label();
			this.Limit1Label2 = new System.Windows.Forms.Label();
			this.Limit1Label1 = new System.Windows.Forms.Label();
			this.Limit1_Num2 = new System.Windows.Forms.NumericUpDown();
			this.Limit1_Num1 = new System.Windows.Forms.NumericUpDown();
			this.Limit1DropDown1 = new System.Windows.Forms.ComboBox();
			this.Limit1DropDown2 = new System.Windows.Forms.ComboBox();
			this.OkayButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Limit2_Num2Unit = new System.Windows.Forms.Label();
			this.Limit2_Num1Unit = new System.Windows.Forms.Label();
			this.Limit2Label2 = new System.Windows.Forms.Label();
			this.Limit2Label1 = new System.Windows.Forms.Label();
			this.Limit2_Num2 = new System.Windows.Forms.NumericUpDown();
			this.Limit2_Num1 = new System.Windows.Forms.NumericUpDown();
			this.Limit2DropDown1 = new System.Windows.Forms.ComboBox();
			this.Limit2DropDown2 = new System.Windows.Forms.ComboBox();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Limit1_Num2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Limit1_Num1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Limit2_Num2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Limit2_Num1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.Limit1_Num2Unit);
			this.groupBox2.Controls.Add(this.Limit1_Num1Unit);
			this.groupBox2.Controls.Add(this.Limit1Label2);
			this.groupBox2.Controls.Add(this.Limit1Label1);
			this.groupBox2.Controls.Add(this.Limit1_Num2);
			this.groupBox2.Controls.Add(this.Limit1_Num1);
			this.groupBox2.Controls.Add(this.Limit1DropDown1);
			this.groupBox2.Controls.Add(this.Limit1DropDown2);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(228, 109);
			this.groupBox2.TabIndex = 38;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Limit 1";
			// 
			// Limit1_Num2Unit
			// 
			this.Limit1_Num2Unit.AutoSize = true;
			this.Limit1_Num2Unit.Location = new System.Drawing.Point(166, 80);
			this.Limit1_Num2Unit.Name = "Limit1_Num2Unit";
			this.Limit1_Num2Unit.Size = new System.Drawing.Size(36, 13);
			this.Limit1_Num2Unit.TabIndex = 56;
			this.Limit1_Num2Unit.Text = "yadda";
			// 
			// Limit1_Num1Unit
			// 
			this.Limit1_Num1Unit.AutoSize = true;
			this.Limit1_Num1Unit.Location = new System.Drawing.Point(166, 54);
			this.Limit1_Num1Unit.Name = "Limit1_Num1Unit";
			this.Limit1_Num1Unit.Size = new System.Drawing.Size(36, 13);
			this.Limit1_Num1Unit.TabIndex = 55;
			this.Limit1_Num1Unit.Text = "yadda";
			// 
			// Limit1Label2
			// 
			this.Limit1Label2.AutoSize = true;
			this.Limit1Label2.Location = new System.Drawing.Point(6, 80);
			this.Limit1Label2.Name = "Limit1Label2";
			this.Limit1Label2.Size = new System.Drawing.Size(35, 13);
			this.Limit1Label2.TabIndex = 52;
			this.Limit1Label2.Text = "label2";
			this.Limit1Label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// Limit1Label1
			// 
			this.Limit1Label1.AutoSize = true;
			this.Limit1Label1.Location = new System.Drawing.Point(6, 54);
			this.Limit1Label1.Name = "Limit1Label1";
			this.Limit1Label1.Size = new System.Drawing.Size(35, 13);
			this.Limit1Label1.TabIndex = 51;
			this.Limit1Label1.Text = "label1";
			this.Limit1Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// Limit1_Num2
			// 
			this.Limit1_Num2.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.Limit1_Num2.DecimalPlaces = 1;
			this.Limit1_Num2.InterceptArrowKeys = false;
			this.Limit1_Num2.Location = new System.Drawing.Point(87, 78);
			this.Limit1_Num2.Maximum = new decimal(new int[] {
									99999999,
									0,
									0,
									131072});
			this.Limit1_Num2.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.Limit1_Num2.Name = "Limit1_Num2";
			this.Limit1_Num2.Size = new System.Drawing.Size(76, 20);
			this.Limit1_Num2.TabIndex = 50;
			this.Limit1_Num2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Limit1_Num2.Value = new decimal(new int[] {
									10,
									0,
									0,
									65536});
			this.Limit1_Num2.Visible = false;
			// 
			// Limit1_Num1
			// 
			this.Limit1_Num1.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.Limit1_Num1.DecimalPlaces = 1;
			this.Limit1_Num1.InterceptArrowKeys = false;
			this.Limit1_Num1.Location = new System.Drawing.Point(87, 52);
			this.Limit1_Num1.Maximum = new decimal(new int[] {
									99999999,
									0,
									0,
									131072});
			this.Limit1_Num1.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.Limit1_Num1.Name = "Limit1_Num1";
			this.Limit1_Num1.Size = new System.Drawing.Size(76, 20);
			this.Limit1_Num1.TabIndex = 49;
			this.Limit1_Num1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Limit1_Num1.Value = new decimal(new int[] {
									10,
									0,
									0,
									65536});
			this.Limit1_Num1.Visible = false;
			// 
			// Limit1DropDown1
			// 
			this.Limit1DropDown1.FormattingEnabled = true;
			this.Limit1DropDown1.Items.AddRange(new object[] {
									"Off",
									"Limit",
									"Cycle Output"});
			this.Limit1DropDown1.Location = new System.Drawing.Point(6, 25);
			this.Limit1DropDown1.Name = "Limit1DropDown1";
			this.Limit1DropDown1.Size = new System.Drawing.Size(117, 21);
			this.Limit1DropDown1.TabIndex = 47;
			this.Limit1DropDown1.Text = "--";
			this.Limit1DropDown1.SelectedIndexChanged += new System.EventHandler(this.Limit1DropDown1_SelectedIndexChanged);
			// 
			// Limit1DropDown2
			// 
			this.Limit1DropDown2.FormattingEnabled = true;
			this.Limit1DropDown2.Items.AddRange(new object[] {
									"Rate A",
									"Total A",
									"Grand Total A",
									"Rate B",
									"Total B",
									"Grand Total B"});
			this.Limit1DropDown2.Location = new System.Drawing.Point(129, 25);
			this.Limit1DropDown2.Name = "Limit1DropDown2";
			this.Limit1DropDown2.Size = new System.Drawing.Size(93, 21);
			this.Limit1DropDown2.TabIndex = 48;
			this.Limit1DropDown2.Text = "--";
			this.Limit1DropDown2.Visible = false;
			this.Limit1DropDown2.SelectedIndexChanged += new System.EventHandler(this.Limit1DropDown2_SelectedIndexChanged);
			// 
			// OkayButton
			// 
			this.OkayButton.Location = new System.Drawing.Point(410, 127);
			this.OkayButton.Name = "OkayButton";
			this.OkayButton.Size = new System.Drawing.Size(78, 28);
			this.OkayButton.TabIndex = 39;
			this.OkayButton.Text = "Set";
			this.OkayButton.UseVisualStyleBackColor = true;
			this.OkayButton.Click += new System.EventHandler(this.OkayButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Limit2_Num2Unit);
			this.groupBox1.Controls.Add(this.Limit2_Num1Unit);
			this.groupBox1.Controls.Add(this.Limit2Label2);
			this.groupBox1.Controls.Add(this.Limit2Label1);
			this.groupBox1.Controls.Add(this.Limit2_Num2);
			this.groupBox1.Controls.Add(this.Limit2_Num1);
			this.groupBox1.Controls.Add(this.Limit2DropDown1);
			this.groupBox1.Controls.Add(this.Limit2DropDown2);
			this.groupBox1.Location = new System.Drawing.Point(260, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(228, 109);
			this.groupBox1.TabIndex = 53;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Limit 2";
			// 
			// Limit2_Num2Unit
			// 
			this.Limit2_Num2Unit.AutoSize = true;
			this.Limit2_Num2Unit.Location = new System.Drawing.Point(166, 80);
			this.Limit2_Num2Unit.Name = "Limit2_Num2Unit";
			this.Limit2_Num2Unit.Size = new System.Drawing.Size(36, 13);
			this.Limit2_Num2Unit.TabIndex = 54;
			this.Limit2_Num2Unit.Text = "yadda";
			// 
			// Limit2_Num1Unit
			// 
			this.Limit2_Num1Unit.AutoSize = true;
			this.Limit2_Num1Unit.Location = new System.Drawing.Point(166, 54);
			this.Limit2_Num1Unit.Name = "Limit2_Num1Unit";
			this.Limit2_Num1Unit.Size = new System.Drawing.Size(36, 13);
			this.Limit2_Num1Unit.TabIndex = 53;
			this.Limit2_Num1Unit.Text = "yadda";
			// 
			// Limit2Label2
			// 
			this.Limit2Label2.AutoSize = true;
			this.Limit2Label2.Location = new System.Drawing.Point(6, 80);
			this.Limit2Label2.Name = "Limit2Label2";
			this.Limit2Label2.Size = new System.Drawing.Size(35, 13);
			this.Limit2Label2.TabIndex = 52;
			this.Limit2Label2.Text = "label2";
			this.Limit2Label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// Limit2Label1
			// 
			this.Limit2Label1.AutoSize = true;
			this.Limit2Label1.Location = new System.Drawing.Point(6, 54);
			this.Limit2Label1.Name = "Limit2Label1";
			this.Limit2Label1.Size = new System.Drawing.Size(35, 13);
			this.Limit2Label1.TabIndex = 51;
			this.Limit2Label1.Text = "label1";
			this.Limit2Label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// Limit2_Num2
			// 
			this.Limit2_Num2.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.Limit2_Num2.DecimalPlaces = 1;
			this.Limit2_Num2.InterceptArrowKeys = false;
			this.Limit2_Num2.Location = new System.Drawing.Point(87, 78);
			this.Limit2_Num2.Maximum = new decimal(new int[] {
									99999999,
									0,
									0,
									131072});
			this.Limit2_Num2.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.Limit2_Num2.Name = "Limit2_Num2";
			this.Limit2_Num2.Size = new System.Drawing.Size(76, 20);
			this.Limit2_Num2.TabIndex = 50;
			this.Limit2_Num2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Limit2_Num2.Value = new decimal(new int[] {
									10,
									0,
									0,
									65536});
			this.Limit2_Num2.Visible = false;
			// 
			// Limit2_Num1
			// 
			this.Limit2_Num1.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.Limit2_Num1.DecimalPlaces = 1;
			this.Limit2_Num1.InterceptArrowKeys = false;
			this.Limit2_Num1.Location = new System.Drawing.Point(87, 52);
			this.Limit2_Num1.Maximum = new decimal(new int[] {
									99999999,
									0,
									0,
									131072});
			this.Limit2_Num1.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									65536});
			this.Limit2_Num1.Name = "Limit2_Num1";
			this.Limit2_Num1.Size = new System.Drawing.Size(76, 20);
			this.Limit2_Num1.TabIndex = 49;
			this.Limit2_Num1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Limit2_Num1.Value = new decimal(new int[] {
									10,
									0,
									0,
									65536});
			this.Limit2_Num1.Visible = false;
			// 
			// Limit2DropDown1
			// 
			this.Limit2DropDown1.FormattingEnabled = true;
			this.Limit2DropDown1.Items.AddRange(new object[] {
									"Off",
									"Limit",
									"Cycle Output"});
			this.Limit2DropDown1.Location = new System.Drawing.Point(6, 25);
			this.Limit2DropDown1.Name = "Limit2DropDown1";
			this.Limit2DropDown1.Size = new System.Drawing.Size(117, 21);
			this.Limit2DropDown1.TabIndex = 47;
			this.Limit2DropDown1.Text = "--";
			this.Limit2DropDown1.SelectedIndexChanged += new System.EventHandler(this.Limit2DropDown1_SelectedIndexChanged);
			// 
			// Limit2DropDown2
			// 
			this.Limit2DropDown2.FormattingEnabled = true;
			this.Limit2DropDown2.Items.AddRange(new object[] {
									"Rate A",
									"Total A",
									"Grand Total A",
									"Rate B",
									"Total B",
									"Grand Total B"});
			this.Limit2DropDown2.Location = new System.Drawing.Point(129, 25);
			this.Limit2DropDown2.Name = "Limit2DropDown2";
			this.Limit2DropDown2.Size = new System.Drawing.Size(93, 21);
			this.Limit2DropDown2.TabIndex = 48;
			this.Limit2DropDown2.Text = "--";
			this.Limit2DropDown2.Visible = false;
			this.Limit2DropDown2.SelectedIndexChanged += new System.EventHandler(this.Limit2DropDown2_SelectedIndexChanged);
			// 
			// frmLimits
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(497, 162);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.OkayButton);
			this.Controls.Add(this.groupBox2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmLimits";
			this.Text = "Limits Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLimits_FormClosing);
			this.Shown += new System.EventHandler(this.frmLimits_Shown);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Limit1_Num2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Limit1_Num1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Limit2_Num2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Limit2_Num1)).EndInit();
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.NumericUpDown Limit1_Num2;
		private System.Windows.Forms.NumericUpDown Limit1_Num1;
		private System.Windows.Forms.ComboBox Limit1DropDown1;
		private System.Windows.Forms.ComboBox Limit1DropDown2;
		private System.Windows.Forms.Button OkayButton;
		private System.Windows.Forms.Label Limit1Label2;
		private System.Windows.Forms.Label Limit1Label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label Limit2Label2;
		private System.Windows.Forms.Label Limit2Label1;
		private System.Windows.Forms.NumericUpDown Limit2_Num2;
		private System.Windows.Forms.NumericUpDown Limit2_Num1;
		private System.Windows.Forms.ComboBox Limit2DropDown1;
		private System.Windows.Forms.ComboBox Limit2DropDown2;
		private System.Windows.Forms.Label Limit1_Num2Unit;
		private System.Windows.Forms.Label Limit1_Num1Unit;
		private System.Windows.Forms.Label Limit2_Num2Unit;
		private System.Windows.Forms.Label Limit2_Num1Unit;
		/// <summary>
		/// Disposes components when present, then lets Form dispose its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion 
	}
}
