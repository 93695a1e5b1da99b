// A stand-in for SimpleJSON, a JSON reader for Unity that no registry serves: the parsing is
// handed on to the framework's System.Text.Json.
using System.Text.Json;

namespace SimpleJSON {

	public static class JSON {
		
		public static JSONNode Parse (string text) {
			return new JSONNode(JsonDocument.Parse(text).RootElement, true);
		}
	}
	
	public class JSONNode {
		
		private JsonElement element;
		
		private bool exists;
		
		public JSONNode (JsonElement element, bool exists) {
			this.element = element;
			this.exists = exists;
		}
		
		// A missing key gives an empty node, which reads as "".
		public JSONNode this [string key] {
			get {
				JsonElement child = default(JsonElement);
				bool found = exists && element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out child);
				return new JSONNode(child, found);
			}
		}
		
		public override string ToString () {
			if(!exists){
				return "";
			}
			return element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText();
		}
		
		public static implicit operator string (JSONNode node) {
			return node.ToString();
		}
	}
}
