/*
 * Declares a class with only a parameterless constructor, plus a delegate type for handlers that
 * receive a FormEdit sender.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace 模板设计器
{
    public class GloabalFuncs
    {
        public GloabalFuncs() { }
    }
    public delegate void EditItemEvent(FormEdit sender);
}
