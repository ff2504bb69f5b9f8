/*
 * Holds a tutorial's HTML text and a condition delegate; Visible is true only when the tutorial is
 * not hidden and the condition, run again on every read, returns true.
 */
using System;

namespace Torlalor.Tutorials
{
	public class Tutorial
	{
		
		public Tutorial (string tutTextHtml, Func<bool> conditionTest)
		{
			htmlText = tutTextHtml;
			condition = conditionTest;
			IsHidden = false;
			ShowOnce = false;
		}

		string htmlText;

		public string HtmlText { get { return htmlText; } }

		/// <summary>
		/// The condition is invoked on every read, so a null delegate throws here.
		/// </summary>
		public bool Visible { get { return (!IsHidden) && condition (); } }

		bool _needsTap;

		public bool HidesWithTap { get { return _needsTap; } set { _needsTap = value; } }

		bool _needsArrow;

		Func<bool> condition;

		public ArrowPosition Arrow;

		bool isHidden;

		public bool IsHidden { get { return isHidden; } set { isHidden = value; } }

		bool showOnce;

		public bool ShowOnce { get { return showOnce; } set { showOnce = value; } }

	}

	public enum ArrowPosition{
		None,
		ToolbarUpperLeft,
		ToolbarUpperRight,
		ToolbarBottomLeft,
		ToolbarBottomCenter,
		ToolbarBottomRight
	}
}
