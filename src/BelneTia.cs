using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BelneTia;
using BelneTia.Core;
using BelneTia.MireVio.Security;
using BelneTia.TDR;

namespace BelneTia
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new Main());
			}
			catch (Exception ex)
			{
				Utils.MyMessageBox("A serious error has occurred in the application:\n\n" + ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
namespace BelneTia.Core
{
	public class TabularPrintDocument : PrintDocument
	{
		public int FontSize
		{
			set
			{
				this._fontSize = value;
			}
		}

		public TabularPrintDocument(FastDataReaderWriter ftReader, List<ProcessorColumn> currColumns)
		{
			this._FTReader = ftReader;
			this._currColumns = currColumns;
			this._FTReader.GotoRow(0);
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			this._currRowIndex = 0;
			this._startColIndex = 0;
			this._resetRowIndex = -1;
			foreach (string family in this._fonts)
			{
				try
				{
					this._printFont = new Font(family, this._fontSize, FontStyle.Regular);
					this._printHeaderFont = new Font(family, this._fontSize, FontStyle.Bold);
				}
				catch
				{
					continue;
				}
				break;
			}
		}

		protected override void OnEndPrint(PrintEventArgs e)
		{
			base.OnEndPrint(e);
			this._printFont.Dispose();
			this._printHeaderFont.Dispose();
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			Graphics g = e.Graphics;
			float vmLeft = e.MarginBounds.Left;
			float vmTop = e.MarginBounds.Top;
			float vmRight = e.MarginBounds.Right;
			float vmBottom = e.MarginBounds.Bottom;
			// A page's first column is drawn even when wider than the page, cut off past the right
			// margin's line.
			g.SetClip(new RectangleF(e.PageBounds.Left, e.PageBounds.Top, vmRight + 1f - e.PageBounds.Left, e.PageBounds.Height));
			float fontHeight = this._printFont.GetHeight(g);
			float linesPerPage = e.MarginBounds.Height / fontHeight - 1f;
			int currLine = 0;
			int tempRowIndex = this._currRowIndex;
			if (this._resetRowIndex > -1)
			{
				this._currRowIndex = this._resetRowIndex;
				tempRowIndex = this._currRowIndex;
				this._resetRowIndex = -1;
			}
			float left = vmLeft;
			if (this._drawLines)
			{
				g.DrawLine(Pens.DarkGray, vmLeft, vmTop, vmRight, vmTop);
				g.DrawLine(Pens.DarkGray, vmLeft, vmTop, vmLeft, vmBottom);
			}
			for (int c = this._startColIndex; c < this._currColumns.Count; c++)
			{
				float width = g.MeasureString(this._currColumns[c].LongestString, this._printHeaderFont).Width;
				if (c > this._startColIndex && left + width > vmRight)
				{
					break;
				}
				g.DrawString(this._currColumns[c].ColumnName, this._printHeaderFont, Brushes.Black, left, vmTop + currLine * fontHeight);
				left += width;
				if (this._drawLines)
				{
					g.DrawLine(Pens.DarkGray, left, vmTop, left, vmBottom);
				}
			}
			if (this._drawLines)
			{
				g.DrawLine(Pens.DarkGray, vmRight, vmTop, vmRight, vmBottom);
			}
			currLine++;
			if (this._drawLines)
			{
				g.DrawLine(Pens.DarkGray, vmLeft, vmTop + currLine * fontHeight, vmRight, vmTop + currLine * fontHeight);
			}
			currLine++;
			bool notCompleted = false;
			int nextColIndex = -1;
			while (currLine < linesPerPage && this._currRowIndex < this._FTReader.VisibleRowCount)
			{
				this._FTReader.GotoRow(this._currRowIndex);
				left = vmLeft;
				for (int j = this._startColIndex; j < this._currColumns.Count; j++)
				{
					float width = g.MeasureString(this._currColumns[j].LongestString, this._printHeaderFont).Width;
					if (j > this._startColIndex && left + width > vmRight)
					{
						nextColIndex = j;
						notCompleted = true;
						break;
					}
					g.DrawString(this._FTReader.UEdits.GetEdit(this._currRowIndex, j + 2) ?? this._FTReader.CurrRow.Columns[j].CellValue, this._printFont, Brushes.Black, left, vmTop + currLine * fontHeight);
					left += width;
				}
				currLine++;
				this._currRowIndex++;
			}
			if (this._drawLines)
			{
				g.DrawLine(Pens.DarkGray, vmLeft, vmBottom, vmRight, vmBottom);
			}
			if (notCompleted)
			{
				this._startColIndex = nextColIndex;
				this._resetRowIndex = tempRowIndex;
				e.HasMorePages = true;
			}
			else
			{
				this._startColIndex = 0;
				if (this._currRowIndex < this._FTReader.VisibleRowCount)
				{
					e.HasMorePages = true;
				}
				else
				{
					e.HasMorePages = false;
				}
			}
		}

		private string[] _fonts = new string[]
		{
			"Verdana",
			"Arial"
		};

		private Font _printFont;

		private Font _printHeaderFont;

		private FastDataReaderWriter _FTReader;

		private int _fontSize = 8;

		private bool _drawLines = true;

		private int _currRowIndex;

		private int _startColIndex;

		private int _resetRowIndex;

		private List<ProcessorColumn> _currColumns;
	}
}
namespace BelneTia.Core
{
	public enum FastFinderDirection
	{
		Up,
		Down,
		DownFromTop,
		UpFromBottom
	}

	public enum FastFinderMode
	{
		SimpleFind,
		Count,
		ReplaceAll
	}

	public enum FastFinderStyle
	{
		Anything = 1,
		WholeCell,
		WholeWord,
		RegEx
	}

	public enum ProcessorActionTypes
	{
		None,
		LoadAndCheck,
		Tidy,
		ModifyStructure,
		DataAnalysis,
		AutoPopulate,
		Filter,
		Sort,
		Dedupe,
		TextMining
	}

	public enum ProcessorAutoPopulatePaddingDirections
	{
		Left,
		Right
	}

	public enum ProcessorAutoPopulateTypes
	{
		AutoNumber,
		GUID,
		TextValue,
		FromColumns,
		FromElement,
		Padding
	}

	public enum ProcessorColumnStatTypes
	{
		Unknown,
		Integer,
		FloatingPoint,
		Text,
		DateTime
	}

	public enum ProcessorFilterMasterRules
	{
		All,
		Any,
		None
	}

	public enum ProcessorLoadTypes
	{
		CSV,
		FixedWidth,
		XMLHorizontal,
		XMLVertical
	}

	public enum ProcessorRuleActions
	{
		ActionIs,
		ActionIsNot,
		ActionContains,
		ActionDoesNotContain,
		ActionStartsWith,
		ActionEndsWith,
		ActionGreaterThan,
		ActionLessThan,
		ActionMatchesRegEx,
		ActionIsEmpty,
		ActionIsNotEmpty,
		ActionDoesNotStartWith,
		ActionDoesNotEndWith
	}

	public enum ProcessorSaveTypes
	{
		CSV,
		XMLHorizontal,
		XMLVertical,
		FixedWidth
	}

	public enum ProcessorSortMode
	{
		Text,
		Numeric,
		Date,
		Length
	}

	public enum ProcessorTidyTypes
	{
		UpperCase,
		LowerCase,
		TitleCase,
		TrimLeading,
		TrimTrailing,
		SentenceCase,
		CompactInner,
		ReplaceLinebreak
	}
}
namespace BelneTia.MireVio.Security
{
	[GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public delegate void LicenseValidCompletedEventHandler(object sender, LicenseValidCompletedEventArgs e);
}
namespace BelneTia.TDR
{
	public enum TextDataFormattedLineBreakTypes
	{
		None,
		CRLF_Windows,
		CR_Mac,
		LF_Unix
	}

	public enum TextDataLineBreakTypes
	{
		Automatic,
		CRLF_Windows,
		CR_Mac,
		LF_Unix
	}

	public enum TextDataReadErrorTypes
	{
		None,
		UnevenColumnCount,
		RowTooLong
	}

	public enum TextDataWarningTypes
	{
		LastColumnUnclosed,
		BadCRLF,
		ExtraStartQualifier,
		ExtraEndQualifier,
		TooManyColumns,
		TooFewColumns
	}
}
