// A stand-in for SimpleJSON, a JSON reader for Unity that no registry serves: the parsing is
// handed on to the framework's System.Text.Json.
using System.Text.Json;

namespace SimpleJSON {

	public static class JSON {
		
		public static JSONNode Parse (string text) {
			return new JSONNode(JsonDocument.Parse(text).RootElement);
		}
	}
	
	public class JSONNode {
		
		private JsonElement element;
		
		public JSONNode (JsonElement element) {
			this.element = element;
		}
		
		// A missing key gives an empty node (an undefined element), which reads as "".
		public JSONNode this [string key] {
			get {
				JsonElement child = default(JsonElement);
				if(element.ValueKind == JsonValueKind.Object){
					element.TryGetProperty(key, out child);
				}
				return new JSONNode(child);
			}
		}
		
		public override string ToString () {
			if(element.ValueKind == JsonValueKind.Undefined){
				return "";
			}
			return element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText();
		}
		
		public static implicit operator string (JSONNode node) {
			return node.ToString();
		}
	}
}
