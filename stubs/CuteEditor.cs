// 替身：CuteEditor.Editor 是商业富文本编辑控件，此处不可得。这里是一个多行文本框，Text 即 HTML。
using System.Web.UI.WebControls;

namespace CuteEditor
{
    public class Editor : TextBox
    {
        public Editor() { TextMode = TextBoxMode.MultiLine; }
    }
}
