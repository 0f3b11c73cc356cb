/*
 * Plain record for one advertised app, filled by deserialising JSON ad lists.
 */
namespace welviZo.Network
{
    public class AdsApplication
    {
        public string WAdLink;
        public string AppID = "";
        public string Content = "";
        public string ImageAdress = "";
        public string Name = "";
    }
}
