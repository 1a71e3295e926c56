/*
 * Drives the main window through the Window helper: each test builds a fresh Window, types into
 * text boxes found by name, clicks buttons by name and compares the message box text that Click
 * collects, the labels, and the tab-separated lines Outbox reads from outbox.txt. The SDK library
 * keeps its connection, balance and password across the whole process, so every test that sends
 * first logs in with the default account demo/demo123 (corp 100000, balance 20), and the tests run
 * one at a time. Asserted messages are the window's own Chinese texts, compared verbatim.
 */
namespace MySmsSdk.Tests
{
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Drives the main window as a user does, one feature or error branch a test.
    /// </summary>
    public class MySmsSdkTests
    {
        /// <summary>
        /// The message box text the send, batch and status handlers show when the library answers
        /// -1; several tests reuse it.
        /// </summary>
        private const string NotConnected = "错误信息！接口未初始化!!";

        [Fact]
        public void StartShowsTheMainWindowWithItsSixTabs()
        {
            string title = null, tabs = null;
            // The timer ticks every 20 ms inside the message loop that Main runs; it reads the
            // title and tab captions of the single open form, then closes that form so that Invoke
            // can return.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                // Single throws if more than one form is open, such as a message box that another
                // test left behind.
                Form form = Application.OpenForms.Cast<Form>().Single();
                title = form.Text;
                tabs = string.Join(" ", ((TabControl)form.Controls.Find("tabControl1", true).Single()).TabPages.Cast<TabPage>().Select(p => p.Text));
                form.Close();
            };
            timer.Start();
            // Main is static and non-public, hence these binding flags; Invoke(null, null) passes
            // no instance and no arguments.
            typeof(MySmsSdk).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Dispose();
            // The title keeps its trailing space.
            Assert.Equal("短信易 ", title);
            Assert.Equal("Send Send2 Send3 Ex Ex2 Ex3", tabs);
        }

        [Fact]
        public void LogInWithTheShippedAccount()
        {
            using (var window = new Window())
            {
                // The default arguments log in as demo/demo123, so the label shows the full
                // balance of 20 and the connect button turns into the disconnect button.
                Assert.Equal("初始化成功!!可用短信数量 ： 20", window.LogIn());
                Assert.Equal("断开", window.Get<Button>("LinkUp").Text);
                Assert.Equal("20", window.Get<Label>("SmsCount").Text);
            }
        }

        [Fact]
        public void LogInWithAWrongPasswordClearsTheAccount()
        {
            using (var window = new Window())
            {
                // A wrong password reports a balance of -1, empties both account fields and leaves
                // the button on connect.
                Assert.Equal("登录失败，帐号有误!!可用短信数量 ： -1", window.LogIn("demo", "wrong"));
                Assert.Equal("", window.Get<TextBox>("pLoginName").Text);
                Assert.Equal("", window.Get<TextBox>("pPasswd").Text);
                Assert.Equal("连接", window.Get<Button>("LinkUp").Text);
            }
        }

        [Fact]
        public void LogInWithAnEmptyFieldOnlyPrompts()
        {
            using (var window = new Window())
            {
                Assert.Equal("请输入用户名和密码！", window.LogIn("", ""));
                Assert.Equal("请输入用户名！！", window.LogIn("", "demo123"));
                Assert.Equal("请输入密码！！", window.LogIn("demo", ""));
                // With name and password filled, an empty corp ID is the only remaining fault, so
                // the corp ID prompt appears; none of these prompts connects.
                window.Type("lCorpID", "");
                Assert.Equal("请输入正确的企业ID！！", window.LogIn());
                Assert.Equal("连接", window.Get<Button>("LinkUp").Text);
                Assert.Equal("未登陆！！！", window.Get<Label>("SmsCount").Text);
            }
        }

        [Fact]
        public void LogOutClearsTheFieldsAndDisconnects()
        {
            using (var window = new Window())
            {
                window.LogIn();
                Assert.Equal("断开服务器成功！欢迎下次再次使用！", window.Click("LinkUp"));
                Assert.Equal("连接", window.Get<Button>("LinkUp").Text);
                Assert.Equal("请登陆！", window.Get<Label>("SmsCount").Text);
                Assert.Equal("", window.Get<TextBox>("pLoginName").Text + window.Get<TextBox>("pPasswd").Text);
                // Send failing with the not-connected text shows that the library connection
                // closed, not only the captions.
                Assert.Equal(NotConnected, window.Click("send"));
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            using (var window = new Window())
            {
                // Dispose then skips the form because IsDisposed is already true.
                window.Click("Esc");
                Assert.True(window.Form.IsDisposed);
            }
        }

        [Fact]
        public void SendShowsTheCountTheBalanceAndTheId()
        {
            using (var window = new Window())
            {
                window.LogIn();
                window.Type("pMobileSend", "13800000000");
                // 71 characters begin a second SMS.
                window.Type("pMsgSend", new string('短', 71));
                // 71 characters make 2 SMS, so the balance drops from 20 to 18.
                Assert.Equal("发送成功 此次操作所发送的短信数量为 2 条", window.Click("send"));
                Assert.Equal("18", window.Get<Label>("SmsCount").Text);
                Assert.Equal("1", window.Get<Label>("label13").Text);
                // Outbox fields run ID, corp ID, mode, extension number (empty for plain Send) and
                // mobile; the first ID issued is 1.
                Assert.Equal(new[] { "1", "100000", "direct", "", "13800000000" }, window.Outbox().Single().Take(5));
            }
        }

        [Fact]
        public void Send2RecordsTheExtensionNumber()
        {
            using (var window = new Window())
            {
                window.LogIn();
                window.Type("pMobileSend2", "13800000000");
                window.Type("pSendExNumSend2", "8801");
                window.Type("pMsgSend2", "hello");
                Assert.Equal("发送成功 此次操作所发送的短信数量为 1 条", window.Click("send2"));
                // Field 3 holds the extension number.
                Assert.Equal("8801", window.Outbox().Single()[3]);
            }
        }

        [Fact]
        public void Send3ThroughTheGatewayRecordsTheExtensionNumberAndTime()
        {
            using (var window = new Window())
            {
                // The box is ticked before logging in because gateway mode only applies to
                // connections made after Sms_UseGateway.
                window.Get<CheckBox>("cbxUseGateway").Checked = true;
                window.LogIn();
                window.Type("pMobile", "13800000000");
                window.Type("pSendExNum", "8802");
                window.Type("pTimer", "2006-12-12 09:10:00");
                window.Type("pMsg", "hello");
                Assert.Equal("发送成功 此次操作所发送的短信数量为 1 条", window.Click("send3"));
                // Skip(2).Take(4) picks mode, extension number, mobile and send time.
                Assert.Equal(new[] { "gateway", "8802", "13800000000", "2006-12-12 09:10:00" }, window.Outbox().Single().Skip(2).Take(4));
            }
        }

        [Fact]
        public void SendErrorsShowTheirMessagesAndRecordNothing()
        {
            using (var window = new Window())
            {
                // Before logging in, the send fails with the -1 text.
                window.Type("pMobileSend", "13800000000");
                window.Type("pMsgSend", "hello");
                Assert.Equal(NotConnected, window.Click("send"));
                window.LogIn();
                window.Type("pMobileSend", "13900000000");
                Assert.Equal("错误信息！发送失败，发送的目标号码为黑名单用户，禁止发送。!!", window.Click("send"));
                window.Type("pMobileSend", "13800000000");
                window.Type("pMsgSend", "含违禁词");
                Assert.Equal("错误信息！发送失败，发送的信息内容中含有敏感关键字，禁止发送!!", window.Click("send"));
                // 70 × 20 + 1 = 1401 characters need 21 SMS, one more than the balance of 20,
                // which gives the balance error.
                window.Type("pMsgSend", new string('a', 70 * 20 + 1));
                Assert.Equal("错误信息！发送失败，可能是帐号过期或余额不足!!", window.Click("send"));
                Assert.Empty(window.Outbox());
                // None of the failures is written to outbox.txt or charged against the balance.
                Assert.Equal(20, include.Sms_KYSms());
            }
        }

        /// <summary>
        /// The same case runs on each batch tab, passing its mobile box, message box and button.
        /// </summary>
        [Theory]
        [InlineData("tbTel", "tbMsg", "btnEx")]
        [InlineData("tbEx2", "tbxEx2", "btnEx2")]
        [InlineData("tbEx3", "tbxEx3", "btnEx3")]
        public void BatchSendsTwoMessagesAndShowsBothIds(string mobile, string msg, string button)
        {
            using (var window = new Window())
            {
                window.LogIn();
                window.Type(mobile, "13800000000");
                window.Type(msg, "hello");
                // One mobile and one text still yield two messages, with IDs 1 and 2.
                Assert.Equal("发送成功！！如果没有收到可能是因为帐号到期或帐号余额不足！\n短信ID1/2", window.Click(button));
                Assert.Equal(new[] { "1", "2" }, window.Outbox().Select(line => line[0]));
                // Two messages cost 2 of the 20 SMS.
                Assert.Equal(18, include.Sms_KYSms());
            }
        }

        [Fact]
        public void BatchBeforeLogInShowsItsError()
        {
            using (var window = new Window())
            {
                // Only the first batch button is tried before logging in.
                Assert.Equal(NotConnected, window.Click("btnEx"));
            }
        }

        [Fact]
        public void StatusOfASentIdAndOfAnUnknownOne()
        {
            using (var window = new Window())
            {
                window.LogIn();
                window.Type("pMobileSend", "13800000000");
                window.Type("pMsgSend", "hello");
                window.Click("send");
                // The ID shown after the send is the one that is looked up, so its status is
                // found.
                window.Type("tbx", window.Get<Label>("label13").Text);
                Assert.Equal("发送成功！！返回值：1", window.Click("button1"));
                // No ID 99 was issued in this test, so the library reports it not found.
                window.Type("tbx", "99");
                Assert.Equal("错误信息！找不到此短信!!检查你的短信ID！！", window.Click("button1"));
                window.Type("tbx", "");
                // An empty ID is refused by the window before the library is asked.
                Assert.Equal("请输入正确的短信ID！！", window.Click("button1"));
            }
        }

        [Fact]
        public void ChangedPasswordIsTheOneThatLogsInNext()
        {
            using (var window = new Window())
            {
                window.LogIn();
                this.TypePasswords(window, "demo123", "new456", "new456");
                // A successful change empties all three password boxes.
                Assert.Equal("密码修改成功", window.Click("button2"));
                Assert.Equal("", window.Get<TextBox>("pOldPasswd").Text + window.Get<TextBox>("pNewPasswd").Text + window.Get<TextBox>("pNewPasswdToo").Text);
                window.Click("LinkUp");
                // After logging out, only the new password logs in, so the change lasts past the
                // connection.
                Assert.StartsWith("登录失败，帐号有误!!", window.LogIn("demo", "demo123"));
                Assert.StartsWith("初始化成功!!", window.LogIn("demo", "new456"));
            }
        }

        [Fact]
        public void PasswordChangeRefusals()
        {
            using (var window = new Window())
            {
                window.LogIn();
                this.TypePasswords(window, "wrong", "new456", "new456");
                // A wrong old password gets the library's -3 answer.
                Assert.Equal("错误信息！旧密码不正确！！", window.Click("button2"));
                // Differing new passwords are caught before the gateway is asked.
                this.TypePasswords(window, "demo123", "new456", "new789");
                Assert.Equal("您两次输入的密码不同，请重新输入！谢谢！！", window.Click("button2"));
                // Mismatched new passwords clear only the two new boxes and keep the old one.
                Assert.Equal("demo123", window.Get<TextBox>("pOldPasswd").Text);
                Assert.Equal("", window.Get<TextBox>("pNewPasswd").Text + window.Get<TextBox>("pNewPasswdToo").Text);
                // gateway.txt in the window's folder still lists demo with password demo123 and
                // balance 20, so neither refusal changed the account.
                Assert.Contains("account 100000 demo demo123 20", File.ReadAllLines(Path.Combine(window.Folder, "gateway.txt")));
            }
        }

        /// <summary>
        /// Fills the old password box and both new password boxes in one step.
        /// </summary>
        private void TypePasswords(Window window, string oldPasswd, string newPasswd, string newPasswdToo)
        {
            window.Type("pOldPasswd", oldPasswd);
            window.Type("pNewPasswd", newPasswd);
            window.Type("pNewPasswdToo", newPasswdToo);
        }
    }
}
