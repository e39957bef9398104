namespace ZalvoviaOIBusinessLogic.Classes
{
    /// <summary>
    /// A customer, taken from the bookings' client code and description.
    /// </summary>
    public class OICustomer
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }
}
