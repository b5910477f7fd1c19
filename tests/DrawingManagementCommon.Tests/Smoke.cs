using DrawingManagementCommon.FormControl;
using Xunit;
[assembly: CollectionBehavior(DisableTestParallelization = true)]
public class Smoke
{
    [Fact]
    public void FormOpens()
    {
        using (var f = new DmsBaseForm())
        {
            f.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.Main;
            f.Show();
            Assert.NotNull(f.Icon);
            Assert.Equal(" Drawing Management System", f.Text);
            Assert.Equal("予期せぬエラーが発生しました。\nエラー内容:x".Replace("\n", System.Environment.NewLine), DrawingManagementCommon.Message.DmsMessage.GetMessageWithId("C0001", "x"));
        }
    }
}
