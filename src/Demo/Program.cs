/*
 * Takes the current user from the first command-line argument, or blank, and runs the relation
 * list form.
 */
using System;
using System.Windows.Forms;

namespace Demo
{
    static class Program
    {
        //第一个参数为当前用户
        [STAThread]
        static void Main(string[] args)
        {
            Pub_Class.ClsPub.CurUserName = args.Length > 0 ? args[0] : "";
            Application.Run(new Gy_BaseDemoRelationList());
        }
    }
}
