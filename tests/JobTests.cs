using Xunit;

namespace Tests
{
    public class JobTests
    {
        [Fact]
        public void Smoke()
        {
            using (AppDriver app = new AppDriver())
            {
                app.Page(1);
                app.Answer(AppDriver.Press("Cancel")).Click("btnLoadTorbarXML");
                Assert.Empty(app.Unexpected);
                Assert.Equal(0, app.Pending);
                Assert.Contains("Torbar", app.Form.Text);
            }
        }
    }
}
