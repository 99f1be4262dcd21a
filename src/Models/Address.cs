/*
 * Contact details shared by Person and PersonDto, carried across by mapping.
 */
namespace TinyMapperDemo.Models
{
   public sealed class Address
    {
        public string Phone { get; set; }
        public string Street { get; set; }
        public string ZipCode { get; set; }
    }
}
