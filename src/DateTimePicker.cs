using System;

namespace School
{
    /// <summary>
    /// The date picker of the forms. Mono's DateTimePicker takes Text only in the picker's own format;
    /// the forms set it from ToLongDateString() and other date texts, which .NET Framework parses in
    /// the current culture, as this does.
    /// </summary>
    public class DateTimePicker : System.Windows.Forms.DateTimePicker
    {
        public override string Text
        {
            get { return base.Text; }
            set
            {
                DateTime d;
                if (DateTime.TryParse(value, out d)) Value = d; else base.Text = value;
            }
        }
    }
}
