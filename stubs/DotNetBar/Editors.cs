// Stand-in for DevComponents DotNetBar editors: integer, double and date inputs on WinForms' NumericUpDown
// and DateTimePicker; calendar and button settings only style.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class InputButtonSettings
    {
        public bool Visible { get; set; }
    }

    /// <summary>Base of the number inputs: no range unless MinValue/MaxValue set one; a Text set takes its value.</summary>
    public abstract class NumberInput : NumericUpDown
    {
        protected NumberInput() { Minimum = decimal.MinValue; Maximum = decimal.MaxValue; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// ShowUpDown is only stored here, and the NumericUpDown arrows show whether it is true or
        /// false. In DotNetBar it turns the up/down buttons on or off.
        /// </summary>
        public bool ShowUpDown { get; set; }
        internal decimal Number { get { return base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; decimal d; if (decimal.TryParse(value, out d)) Number = d; }
        }
    }

    public class IntegerInput : NumberInput
    {
        public new int Value { get { return (int)Number; } set { Number = value; } }
        public int MinValue { get { return (int)Math.Max(Minimum, int.MinValue); } set { Minimum = value; } }
        public int MaxValue { get { return (int)Math.Min(Maximum, int.MaxValue); } set { Maximum = value; } }
    }

    public class DoubleInput : NumberInput
    {
        public DoubleInput() { DecimalPlaces = 2; }

        public new double Value { get { return (double)Number; } set { Number = (decimal)value; } }
        public double MinValue { get { return (double)Minimum; } set { Minimum = (decimal)value; } }
        public double MaxValue { get { return (double)Maximum; } set { Maximum = (decimal)value; } }
        public new double Increment { get { return (double)base.Increment; } set { base.Increment = (decimal)value; } }

        /// <summary>A .NET number format such as "0.00"; its decimals set the decimals shown.</summary>
        public string DisplayFormat
        {
            get { return "0." + new string('0', DecimalPlaces); }
            // Only the characters after the first dot are counted, so "#,##0.00" gives 2 decimals
            // and drops the grouping. DotNetBar instead formats the shown value with the whole
            // string.
            set { int dot = (value ?? "").IndexOf('.'); DecimalPlaces = dot < 0 ? 0 : value.Length - dot - 1; }
        }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class MonthCalendarItem
    {
        public DateTime[] AnnuallyMarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MonthlyMarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MarkedDates { get; set; } = new DateTime[0];
        public DateTime DisplayMonth { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>Date input: a DateTimePicker showing the short date.</summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        public DateTimeInput() { Format = DateTimePickerFormat.Short; }

        /// <summary>Setting the text takes any date text (Mono's picker takes only its own format).</summary>
        public override string Text
        {
            get { return base.Text; }
            set { DateTime d; if (DateTime.TryParse(value, out d)) Value = d; else base.Text = value; }
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings { Visible = true };
        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings();
        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
