namespace Obsalin
{
    public class BpropertyComUser
    {
        public BpropertyComUserData data { get; set; }
    }
}
