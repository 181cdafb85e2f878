namespace Pub_Class
{
    public static class ClsPub
    {
        public static string AppPath = "";
        public static string CurUserName = "";
    }
}
