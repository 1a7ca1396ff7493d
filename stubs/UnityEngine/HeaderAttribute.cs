// Engine stand-in (Unity): an inspector heading above a group of fields.
namespace UnityEngine {

	public class HeaderAttribute : System.Attribute {

		public HeaderAttribute(string __header) {
		}
	}
}
