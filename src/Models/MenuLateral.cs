/*
 * Plain holder of an id, a title and an image string.
 */
namespace CalriRix.Models
{
    public class MenuLateral
    {        
        public int id { get; set; }
        public string TitleMenu { get; set; }
        public string ImageMenu { get; set; }
    }
}
