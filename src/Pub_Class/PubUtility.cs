namespace Pub_Class
{
    /// <summary>
    /// ClsPub 的另一个名字：静态成员与 ClsPub 是同一份。
    /// </summary>
    public class PubUtility : ClsPub
    {
    }
}
