/*
 * A text box that validates itself when it loses focus (Validating), so only once it has been entered (Mono
 * also validates every child of a closing form, which would keep a form with an empty box open). With IsValidate on:
 * RemoveSpace trims the text first; an empty text is refused with EmptyMessage unless AllowEmpty;
 * a non-empty text must be a number when Validate is Number and must match RegexExpression when
 * one is set, else it is refused with ErrorMessage. The form then sees the verdict through
 * CustomerValidated and may overturn it (Validate = UserDefined boxes, such as the password
 * confirmation, rely on that). A refused box shows ErrorIcon with the message beside it, takes
 * InvalidBackColor and keeps the focus. A Number box raises TextChanged only for a text that
 * keeps its rules.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Tcc_UserLibriary.CustomerTextBox
{
    public enum ValidateMethod
    {
        /// <summary>Empty and regular-expression checks only.</summary>
        Normal,
        /// <summary>Digits, optionally in dot-separated groups (a machine number, an IP address).</summary>
        Number,
        /// <summary>The form decides in its CustomerValidated handler.</summary>
        UserDefined
    }

    public class CustomerEventArgs : EventArgs
    {
        public CustomerEventArgs(bool validated, string errorMessage)
        {
            Validated = validated;
            ErrorMessage = errorMessage;
        }

        public bool Validated { get; set; }
        public string ErrorMessage { get; set; }
    }

    public delegate void CustomerValidatedHandler(object sender, CustomerEventArgs e);

    public class CustomerTextBox : TextBox
    {
        private const string NumberExpression = @"^\d+(\.\d+)*$";

        private readonly ErrorProvider errorProvider = new ErrorProvider();
        private Color validBackColor;
        private bool showingInvalid;
        private bool entered;

        public CustomerTextBox(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
            AllowEmpty = true;
            InvalidBackColor = Color.Empty;
            Validate = ValidateMethod.Normal;
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        /// <summary>Message shown when an empty text is refused.</summary>
        public string EmptyMessage { get; set; }

        /// <summary>Message shown when the text breaks RegexExpression or the Number rule.</summary>
        public string ErrorMessage { get; set; }

        public string RegexExpression { get; set; }

        public bool AllowEmpty { get; set; }

        /// <summary>Whether the box checks itself at all.</summary>
        public bool IsValidate { get; set; }

        public bool RemoveSpace { get; set; }

        public Color InvalidBackColor { get; set; }

        public ValidateMethod Validate { get; set; }

        public Icon ErrorIcon
        {
            get { return errorProvider.Icon; }
            set
            {
                if (value != null)
                {
                    errorProvider.Icon = value;
                }
            }
        }

        public event CustomerValidatedHandler CustomerValidated;

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            entered = true;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!IsValidate || e.Cancel || !entered)
            {
                return;
            }

            CustomerEventArgs result = check();
            if (CustomerValidated != null)
            {
                CustomerValidated(this, result);
            }

            if (result.Validated)
            {
                clearError();
                entered = false;
                return;
            }
            showError(result.ErrorMessage);
            e.Cancel = true;
        }

        /// <summary>
        /// A Number box passes a change on to the form only while its text is empty or keeps the
        /// box's rules, so a form that reads the number on each change never meets a letter; the
        /// text itself is refused when the box is left.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (IsValidate && Validate == ValidateMethod.Number && Text.Length > 0 && !keepsRules(Text))
            {
                return;
            }
            base.OnTextChanged(e);
        }

        private bool keepsRules(string text)
        {
            return (Validate != ValidateMethod.Number || Regex.IsMatch(text, NumberExpression))
                && (string.IsNullOrEmpty(RegexExpression) || Regex.IsMatch(text, RegexExpression));
        }

        private CustomerEventArgs check()
        {
            if (RemoveSpace && Text != Text.Trim())
            {
                Text = Text.Trim();
            }
            if (Text.Length == 0)
            {
                return AllowEmpty ? new CustomerEventArgs(true, null)
                                  : new CustomerEventArgs(false, EmptyMessage ?? "不能为空，请输入。");
            }
            return keepsRules(Text) ? new CustomerEventArgs(true, null)
                      : new CustomerEventArgs(false, ErrorMessage ?? "输入的格式不正确，请重新输入。");
        }

        private void showError(string message)
        {
            errorProvider.SetError(this, message ?? string.Empty);
            if (InvalidBackColor != Color.Empty)
            {
                if (!showingInvalid)
                {
                    validBackColor = BackColor;
                }
                BackColor = InvalidBackColor;
                showingInvalid = true;
            }
        }

        private void clearError()
        {
            errorProvider.SetError(this, string.Empty);
            if (showingInvalid)
            {
                BackColor = validBackColor;
                showingInvalid = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
