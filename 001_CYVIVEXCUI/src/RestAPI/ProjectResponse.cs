/*
 * Plain project record; unlike its neighbours it carries no data contract attributes.
 */
namespace CYVIVEX.CUI.RestAPI { 
    public class ProjectResponse {
        public string Name { get; set; }
        public string Description { get; set; }
        public string UID { get; set; }
        public string SystemFullName { get; set; }
    }
}
