/*
 * Standard table entry with name, description, one x-value and an x-value count.
 */
namespace CYVIVEX.CUI.RestAPI { 
    public class StandardValueResponse {
        public string Name { get; set; }

        public string Description { get; set; }

        public XValueResponse XVValue { get; set; }

        public int XVValueCount { get; set; }
    }
}
