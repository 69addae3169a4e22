namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Manufacturer and product name a device reports.
    /// </summary>
    public class ProductInformation
    {
        private readonly string manufacturer;
        private readonly string product;

        /// <summary>
        /// Both values are kept as given, null included, and never change after construction.
        /// </summary>
        public ProductInformation(string manufacturer, string product)
        {
            this.manufacturer = manufacturer;
            this.product = product;
        }

        public string Manufacturer
        {
            get { return manufacturer; }
        }

        public string Product
        {
            get { return product; }
        }
    }
}
