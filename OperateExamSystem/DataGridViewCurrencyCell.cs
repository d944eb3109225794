using System;
using System.Drawing;
using System.Windows.Forms;

namespace OperateExamSystem
{
	/// <summary>
	/// 自定义列类，使用货币格式单元格
	/// </summary>
	public class DataGridViewCurrencyColumn : DataGridViewColumn
	{
		public DataGridViewCurrencyColumn()
			: base(new DataGridViewCurrencyCell())
		{
			// The slots are fixed at 13 px each, so the column width must not change.
			this.Resizable = DataGridViewTriState.False;
			this.Width = 185;
		}

		public sealed override DataGridViewTriState Resizable
		{
			get
			{
				return base.Resizable;
			}
			set
			{
				base.Resizable = value;
			}
		}
	}

	/// <summary>
	/// 自定义单元格类，重绘了内容区域
	/// </summary>
	public class DataGridViewCurrencyCell : DataGridViewTextBoxCell
	{
		//每一位数字所占的像素宽度
		private const int P_WIDTH = 13;

		public DataGridViewCurrencyCell() { }

		public override Type ValueType
		{
			get { return typeof(String); }
		}

		/// <summary>
		/// 重绘了单元格的内容区域
		/// </summary>
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			try
			{
			 //先画背景颜色
			 Color backColor = ((cellState & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected) ?
				 cellStyle.BackColor : cellStyle.SelectionBackColor;
			 using (Brush backColorBrush = new SolidBrush(backColor))
				 graphics.FillRectangle(backColorBrush, cellBounds);

			 //绘制边框，否去选中一行的时候，当前单元格的边框会有问题
			 if ((paintParts & DataGridViewPaintParts.Border) != 0)
				 PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

			 //画分割线，分割线有多种颜色，交替使用
			 for (int i = 1; i < 14; i++)
			 {
				 Pen currentPen = Pens.Gray;
				 // Dividers are counted from the right: the red one (14 - i == 2) separates the
				 // two decimal slots from the integer part, and the green ones (five, eight and
				 // eleven slots from the right) group the integer digits in threes.
				 if (14 - i == 2)
					 currentPen = Pens.Red;
				 else if ((14 - i) % 3 == 2)
					 currentPen = Pens.Green;
				 graphics.DrawLine(currentPen, (cellBounds.Left + i * P_WIDTH), cellBounds.Top, (cellBounds.Left + i * P_WIDTH), cellBounds.Bottom - 1);

			 }

			 //如果没有值，直接返回
			 if (value == null || String.IsNullOrEmpty(value.ToString()))
				 return;

			 StringFormat stringFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

			 //按货币格式绘制文本
			 decimal amount;
			 if (!Decimal.TryParse(String.Format("{0}", value), out amount))
				 throw new ApplicationException("格式错误。");
			 // The amount is rounded to cents first, and the sign is drawn once, before the integer part.
			 amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
			 String integerNumber = (amount < 0 ? "-" : "") + ((int)Math.Abs(amount)).ToString();
			 // Worked example: 123.45 gives "123" and "45", so "￥12345" is drawn; -1.5 draws "￥-150".
			 String decimalNumber = (Math.Abs(amount) * 100 % 100).ToString("00");
			 String singleNumber = "￥" + integerNumber + decimalNumber;
			 for (int i = 0; i < singleNumber.Length; i++)
			 {
				 // Characters are placed from the right, so the last cent digit lands in the
				 // rightmost slot, 13 × 13 px from the left.
				 String s = singleNumber[singleNumber.Length - i - 1].ToString();
				 int x = cellBounds.Left + (14 - i - 1) * P_WIDTH;
				 int y = cellBounds.Top;
				 RectangleF rect = new RectangleF(x, y, P_WIDTH, cellBounds.Height);
				 graphics.DrawString(s, cellStyle.Font, Brushes.Black, rect, stringFormat);
			 }
			 stringFormat.Dispose();
			}
			catch 
			{
				// A failed parse, or an amount beyond the int range in the cast, ends here with
				// only the dividers drawn. The amount is cleared before the message, so the
				// repaint after it draws an empty cell instead of showing the message again.
				DataGridView[ColumnIndex, rowIndex].Value = null;
				MessageBox.Show("金额格式填写错误！");
			}
			
		}
	}
}
