using System;
using System.Windows.Forms;
using System.Drawing;

namespace PerfectWorldDF {
	/// <summary>
	/// One input for a single tag argument. Its kind follows the argument's ControlType, and every
	/// edit is written straight into the current parameter set as a numeric value.
	/// </summary>
	class ArgumentControl : UserControl {
		Label label;
		CheckBox checkBox;
		ComboBox comboBox;
		NumericUpDown upDown;
		ControlType type;
		WorldGenFileManager fileManager;
		int tagIndex;
		int argIndex;

		public NumericUpDown NumericUpDown
		{
			get {
				return upDown;
			}
		}
		
		/// <summary>
		/// Only the one input that was created receives the color; the label is left as it is.
		/// </summary>
		public Color Color
		{
			set {
				if(checkBox!=null) {
					checkBox.BackColor=value;
				} else if(comboBox!=null) {
					comboBox.BackColor=value;
				} else if(upDown!=null) {
					upDown.BackColor=value;
				}
			}
		}

		public ArgumentControl(
			WorldGenFileManager fileManager,
			int tagIndex,
			int argIndex,
			ToolTip toolTip
		) {
			this.fileManager=fileManager;
			this.tagIndex=tagIndex;
			this.argIndex=argIndex;
			type=fileManager.Tags[tagIndex].ArgumentList[argIndex].ControlType;
			SuspendLayout();
			Size=new Size(300,24);
			// Arguments with an empty description get no label, and the input keeps its position
			// at x=154.
			if(
				fileManager.Tags[tagIndex].ArgumentList[argIndex].Description!=""
			) {
				label=new Label();
				label.Location=new Point(0,0);
				label.Size=new Size(150,22);
				label.TextAlign=ContentAlignment.MiddleRight;
				label.Text=fileManager.Tags[tagIndex].ArgumentList[argIndex].Description;
				Controls.Add(label);
			}
			switch(type) {
			case ControlType.checkBoxControl:
				checkBox=new CheckBox();
				checkBox.Location=new Point(154,0);
				checkBox.Visible=true;
				Controls.Add(checkBox);
				toolTip.SetToolTip(
					checkBox,
					fileManager.Tags[tagIndex].ArgumentList[argIndex].ToolTipText
				);
				checkBox.CheckedChanged+=
					new EventHandler(checkBox_CheckedChanged);
				break;
			case ControlType.listBoxControl:
				comboBox=new ComboBox();
				comboBox.Location=new Point(154,0);
				comboBox.Size=new Size(125,24);
				comboBox.Visible=true;
				comboBox.DropDownStyle=ComboBoxStyle.DropDownList;
				foreach(
					ListBoxItem item
					in fileManager.Tags[tagIndex].ArgumentList[argIndex].ItemList
				) {
					comboBox.Items.Add(item.Text);
				}
				Controls.Add(comboBox);
				toolTip.SetToolTip(
					comboBox,
					fileManager.Tags[tagIndex].ArgumentList[argIndex].ToolTipText
				);
				// Selecting the first item before the handler is attached keeps construction from
				// writing into the parameter set. Setting index 0 fails if the item list is empty.
				comboBox.SelectedIndex=0;
				comboBox.SelectedIndexChanged+=
					new EventHandler(comboBox_SelectedIndexChanged);
				break;
			case ControlType.numericControl:
				upDown=new NumericUpDown();
				upDown.Location=new Point(154,0);
				upDown.Size=new Size(125,24);
				upDown.Visible=true;
				upDown.Minimum=fileManager.Tags[tagIndex].ArgumentList[argIndex].Min;
				upDown.Maximum=fileManager.Tags[tagIndex].ArgumentList[argIndex].Max;
				Controls.Add(upDown);
				toolTip.SetToolTip(
					upDown,
					fileManager.Tags[tagIndex].ArgumentList[argIndex].ToolTipText
				);
				upDown.ValueChanged+=new EventHandler(upDown_ValueChanged);
				break;
			}
			ResumeLayout();
		}

		/// <summary>
		/// Syncs this input from the current parameter set. When the tag is not used, the input is
		/// only disabled and its shown value is left alone.
		/// </summary>
		public void UpdateValue() {
			switch(fileManager.Tags[tagIndex].ArgumentList[argIndex].ControlType) {
			case ControlType.checkBoxControl:
				if(fileManager.CurrentParamSet.Tags[tagIndex].Used) {
					// The box is changed only when it disagrees with the stored value. Only 1
					// counts as checked, so any other value shows unchecked.
					if(
						(fileManager.CurrentParamSet.Tags[tagIndex].ArgumentList[
							argIndex
						].NumericValue!=1
						&& checkBox.Checked
						) || (
						fileManager.CurrentParamSet.Tags[tagIndex].ArgumentList[
							argIndex
						].NumericValue==1
						&& !checkBox.Checked
						)
					) {
						if(
							fileManager.CurrentParamSet.Tags[tagIndex].ArgumentList[
								argIndex
							].NumericValue==1
						) {
							checkBox.Checked=true;
						} else {
							checkBox.Checked=false;
						}
					}
					checkBox.Enabled=true;
				} else {
					checkBox.Enabled=false;
				}
				break;
			case ControlType.listBoxControl:
				if(fileManager.CurrentParamSet.Tags[tagIndex].Used) {
					comboBox.Enabled=true;
					// The list is only searched when the stored value differs from the current
					// item. A stored value matching no item leaves the selection unchanged.
					if(
						fileManager.CurrentParamSet.Tags[tagIndex].ArgumentList[
							argIndex
						].NumericValue!=
						fileManager.Tags[tagIndex].ArgumentList[
							argIndex
						].ItemList[comboBox.SelectedIndex].Value
					) {
						for(
							int i=0;
							i<fileManager.Tags[tagIndex].
								ArgumentList[argIndex].ItemList.Count;
							i++
						) {
							if(
								fileManager.CurrentParamSet.Tags[
									tagIndex
								].ArgumentList[argIndex].NumericValue==
								fileManager.Tags[tagIndex].
								ArgumentList[argIndex].ItemList[i].Value
							) {
								comboBox.SelectedIndex=i;
							}
						}
					}
				} else {
					comboBox.Enabled=false;
				}
				break;
			case ControlType.numericControl:
				if(fileManager.CurrentParamSet.Tags[tagIndex].Used) {
					upDown.Enabled=true;
					if(
						fileManager.CurrentParamSet.Tags[tagIndex].ArgumentList[
							argIndex
						].NumericValue!=upDown.Value
					) {
						// Assigning Value raises ValueChanged, which writes the same number back.
						// A stored value outside Min..Max makes NumericUpDown throw.
						upDown.Value=
							fileManager.CurrentParamSet.Tags[tagIndex].
							ArgumentList[argIndex].NumericValue;
					}
				} else {
					upDown.Enabled=false;
				}
				break;
			}
		}

		private void upDown_ValueChanged(object sender, EventArgs e) {
			fileManager.CurrentParamSet.Tags[tagIndex].
				ArgumentList[argIndex].NumericValue=upDown.Value;
		}

		private void comboBox_SelectedIndexChanged(
			object sender,
			EventArgs e
		) {
			fileManager.CurrentParamSet.Tags[tagIndex].
				ArgumentList[argIndex].NumericValue=
				fileManager.Tags[tagIndex].
				ArgumentList[argIndex].ItemList[comboBox.SelectedIndex].Value;
		}

		/// <summary>
		/// A checked box is stored as 1 and an unchecked box as 0, matching what UpdateValue reads.
		/// </summary>
		private void checkBox_CheckedChanged(object sender, EventArgs e) {
			if(checkBox.Checked) {
				fileManager.CurrentParamSet.Tags[tagIndex].
					ArgumentList[argIndex].NumericValue=1;
			} else {
				fileManager.CurrentParamSet.Tags[tagIndex].
					ArgumentList[argIndex].NumericValue=0;
			}
		}
	}
}
