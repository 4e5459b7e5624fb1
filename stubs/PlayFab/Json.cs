// Stand-in for the PlayFab SDK's JSON helpers (not rebuilt): JsonObject, JsonArray, JsonWrapper and
// SimpleJson handed on to System.Text.Json. Parsed objects become JsonObject, arrays JsonArray,
// strings string, numbers double, true/false bool; ToString gives compact JSON.
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace PlayFab.Json
{
	public class JsonObject : Dictionary<string, object>
	{
		public new object this[string key]
		{
			get
			{
				return TryGetValue(key, out object value) ? value : null;
			}
			set
			{
				base[key] = value;
			}
		}

		public override string ToString()
		{
			return JsonWrapper.Serialize(this);
		}
	}

	public class JsonArray : List<object>
	{
		public override string ToString()
		{
			return JsonWrapper.Serialize(this);
		}
	}

	public static class JsonWrapper
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		public static T DeserializeObject<T>(string json)
		{
			using (JsonDocument document = JsonDocument.Parse(json))
			{
				return (T)ToObject(document.RootElement);
			}
		}

		internal static string Serialize(object obj)
		{
			return JsonSerializer.Serialize(obj, options);
		}

		private static object ToObject(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					JsonObject obj = new JsonObject();
					foreach (JsonProperty property in element.EnumerateObject())
					{
						obj[property.Name] = ToObject(property.Value);
					}
					return obj;
				case JsonValueKind.Array:
					JsonArray array = new JsonArray();
					foreach (JsonElement item in element.EnumerateArray())
					{
						array.Add(ToObject(item));
					}
					return array;
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					// Every number becomes a double here, while SimpleJson gives a long for a
					// number without a fraction or exponent.
					return element.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}

namespace PlayFab
{
	public static class SimpleJson
	{
		public static T DeserializeObject<T>(string json)
		{
			return Json.JsonWrapper.DeserializeObject<T>(json);
		}

		public static string SerializeObject(object obj)
		{
			return Json.JsonWrapper.Serialize(obj);
		}
	}
}
