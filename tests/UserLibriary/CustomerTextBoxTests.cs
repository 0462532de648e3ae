/*
 * Checks CustomerTextBox validation through the route a focus change takes. The box is placed on a
 * form and made the active control, and Form.ValidateChildren triggers its check; the verdict is
 * captured from the CustomerValidated event. The cases are a regex mismatch, an empty required
 * value, a matching value, a form handler refusing a value the box accepts, and a shown form whose
 * required empty box must not stop it closing.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Tcc_UserLibriary.CustomerTextBox;
using Xunit;

namespace Tests.UserLibriary
{
    /// <summary>
    /// Tests in the same xunit collection never run in parallel with each other.
    /// </summary>
    [Collection("WinForms")]
    public class CustomerTextBoxTests
    {
        /// <summary>A money box as the vehicle forms set it up, validated the way focus leaving does.</summary>
        private static bool validate(string text, out CustomerEventArgs verdict)
        {
            // The form and container are disposed when the helper returns, so each call works with
            // a box of its own.
            using (Form form = new Form())
            using (Container components = new Container())
            {
                CustomerTextBox box = new CustomerTextBox(components);
                box.AllowEmpty = false;
                box.EmptyMessage = "车牌号码不能为空！";
                box.ErrorMessage = "请输入正确的收费金额";
                // The pattern takes digits with an optional fraction: "12.50" matches, while "12a"
                // does not.
                box.RegexExpression = "^\\d+(\\.\\d+)?$";
                box.IsValidate = true;
                form.Controls.Add(box);
                CustomerEventArgs seen = null;
                // The handler keeps its own copy of the event's verdict, so the test reads the
                // values as they were when the event fired.
                box.CustomerValidated += (sender, e) => seen = new CustomerEventArgs(e.Validated, e.ErrorMessage);
                box.Text = text;
                form.ActiveControl = box;
                // ValidateChildren returns false when any child's validation is cancelled; the
                // return value and the captured verdict are checked separately.
                bool ok = form.ValidateChildren();
                verdict = seen;
                return ok;
            }
        }

        [Fact]
        public void ValueBreakingRegexIsRefusedWithErrorMessage()
        {
            CustomerEventArgs verdict;
            Assert.False(validate("12a", out verdict));
            Assert.False(verdict.Validated);
            Assert.Equal("请输入正确的收费金额", verdict.ErrorMessage);
        }

        [Fact]
        public void EmptyValueIsRefusedWithEmptyMessage()
        {
            CustomerEventArgs verdict;
            // The test expects empty text to report EmptyMessage rather than ErrorMessage.
            Assert.False(validate("", out verdict));
            Assert.False(verdict.Validated);
            Assert.Equal("车牌号码不能为空！", verdict.ErrorMessage);
        }

        [Fact]
        public void MatchingValuePasses()
        {
            CustomerEventArgs verdict;
            Assert.True(validate("12.50", out verdict));
            Assert.True(verdict.Validated);
        }

        [Fact]
        public void FormHandlerCanRefuseAValueTheBoxAccepts()
        {
            // The password confirmation box: the form's CustomerValidated handler decides.
            using (Form form = new Form())
            {
                CustomerTextBox box = new CustomerTextBox(null);
                box.IsValidate = true;
                // With UserDefined, the handler's verdict decides: setting Validated to false here
                // is what makes ValidateChildren fail.
                box.Validate = ValidateMethod.UserDefined;
                form.Controls.Add(box);
                box.CustomerValidated += (sender, e) =>
                {
                    e.ErrorMessage = "两次输入的密码不一致，请重新输入！";
                    e.Validated = false;
                };
                box.Text = "secret";
                form.ActiveControl = box;
                Assert.False(form.ValidateChildren());
            }
        }

        [Fact]
        public void EmptyBoxNeverEnteredLetsItsFormClose()
        {
            // Mono validates every child of a closing form: a required box the user never went into must not keep it open.
            Form form = new Form();
            // The button gives the form a child besides the box.
            form.Controls.Add(new Button());
            CustomerTextBox box = new CustomerTextBox(null);
            box.AllowEmpty = false;
            box.IsValidate = true;
            form.Controls.Add(box);
            form.Show();
            form.Close();
            // IsDisposed shows the close went through; if the box's validation were cancelled, the
            // form would have stayed open.
            Assert.True(form.IsDisposed);
        }
    }
}
