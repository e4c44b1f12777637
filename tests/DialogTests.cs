using System.Windows.Forms;
using DRM.Controls;
using ProjectInfoManger;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class DialogTests
    {
        [Fact]
        public void RegisterAsksForTheEmailAndRefusesEveryCode()
        {
            var regist = Ui.Show(() => new Regist());
            var register = Ui.Field<XuImageButton>(regist, "RegistNowBtn");

            Ui.Click(register);
            // With both fields empty, the email is what gets reported.
            Assert.Equal("Enter your License Email.", Ui.Answer());

            Ui.On(regist, () =>
            {
                Ui.Field<TextBox>(regist, "txtLicensedMail").Text = "user@example.com";
                Ui.Field<TextBox>(regist, "txtRegistrationCode").Text = "ABCD-EFGH-1234";
            });
            Ui.Click(register);
            Assert.Equal("Register failure.", Ui.Answer());
            // A refused code must leave the registered flag unset.
            Assert.NotEqual(0, ProjectInfoManager.SysSetInfo.SysUserSetInfo.IsRegist);
            Assert.NotEqual(DialogResult.OK, regist.DialogResult);
            Ui.Close(regist);
        }

        [Fact]
        public void AboutShowsVersionBuildAndLinks()
        {
            var about = Ui.Show(() => new About());
            Assert.Equal("Version " + ProjectInfoManager.ReleaseInfo.Version, Ui.On(about, () => Ui.Field<DRMLabel>(about, "VersionLable").Text));
            Assert.Equal("(" + ProjectInfoManager.ReleaseInfo.CreateTime + ")", Ui.On(about, () => Ui.Field<DRMLabel>(about, "BuildLabel").Text));
            Assert.Equal(ProjectInfoManager.ReleaseInfo.SupportURL, Ui.On(about, () => Ui.Field<LinkLabel>(about, "SupportUrl").Text));
            Assert.Equal(ProjectInfoManager.ReleaseInfo.ProductPage, Ui.On(about, () => Ui.Field<LinkLabel>(about, "HomePageUrl").Text));
            Ui.Close(about);
        }

        [Fact]
        public void MessageBoxShowsTheAskedButtonsIconAndCheckBoxAndReturnsTheAnswer()
        {
            DialogResult result = DialogResult.None;
            // IsChecked is static and outlives earlier tests, so it is cleared first to prove the
            // check box sets it.
            ShowMessage.IsChecked = false;
            var answered = new System.Threading.ManualResetEventSlim();
            // Show blocks until the box is answered, so it runs through Ui.Run; the event signals
            // that it has returned.
            Ui.Run(() =>
            {
                result = ShowMessage.MsgBox.Show("Title", "Delete it?", ShowMessage.PicType.question, MessageBoxButtons.YesNo, true);
                answered.Set();
            });
            var box = Ui.WaitForm<ShowMessage>();

            Ui.On(box, () =>
            {
                Assert.True(Ui.Field<XuImageButton>(box, "YesBtn").Visible);
                Assert.True(Ui.Field<XuImageButton>(box, "NoBtn").Visible);
                Assert.False(Ui.Field<XuImageButton>(box, "OkBtn").Visible);
                Assert.False(Ui.Field<XuImageButton>(box, "CancelBtn").Visible);
                // The question icon is HintImageC, not HintImageA.
                Assert.True(Ui.Field<PictureBox>(box, "HintImageC").Visible);
                Assert.False(Ui.Field<PictureBox>(box, "HintImageA").Visible);
                var check = Ui.Field<CheckBox>(box, "ckb_messageNextShow");
                Assert.True(check.Visible);
                check.Checked = true;
            });
            Assert.Equal("Delete it?", Ui.Answer("YesBtn"));
            Assert.True(answered.Wait(Ui.Timeout));
            Assert.Equal(DialogResult.Yes, result);
            Assert.True(ShowMessage.IsChecked);
        }
    }
}
