using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensAScreenFromItsMenuWithItsCaption()
        {
            FormMain main = BehindLogin.Start();
            try
            {
                BehindLogin.Menu(main, "会员等级");
                Label caption = BehindLogin.Find<Label>(main, "lb_Caption");
                Assert.Equal("会员等级设置", caption.Text);
                Panel content = BehindLogin.Find<Panel>(main, "p_Content");
                Assert.IsType<UC.Member.UC_MemberLevel>(content.Controls.Cast<Control>().Single());
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
