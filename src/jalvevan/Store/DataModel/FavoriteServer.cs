/*
 * Maps one entry from the server settings to a SQLite row and back. The numeric server id becomes
 * the primary key.
 */
using Jalvevan.Server.Config.Generated;
using System.Globalization;

namespace Jalvevan.Store.DataModel {
	public class FavoriteServer {
		[SQLite.PrimaryKey]
		public int Id {get;set;}

		public string UrlField { get; set; }
		public string LatField { get; set; }
		public string LonField { get; set; }
		public string NameField { get; set; }
		public string SponsorField { get; set; }
		public string IdField { get; set; }
		public string Force_ping_selectField { get; set; }
		public string HostField { get; set; }

		public FavoriteServer() { }
		
		public FavoriteServer(settingsServersServer server) {
			// The id is parsed with the invariant culture and throws FormatException if it is not
			// numeric. The raw string is also kept in IdField.
			Id = int.Parse(server.id, CultureInfo.InvariantCulture);

			HostField = server.host;
			IdField = server.id;
			LatField = server.lat;
			LonField = server.lon;
			NameField = server.name;
			SponsorField = server.sponsor;
			UrlField = server.url;
		}

		/// <summary>
		/// Rebuilds id from the integer key and not from IdField, so "0042" comes back as "42".
		/// Force_ping_selectField is not copied in either direction.
		/// </summary>
		public settingsServersServer ToSettingsServer() {
			return new settingsServersServer() {
				id = Id.ToString(),
				lat = LatField,
				lon = LonField,
				name = NameField,
				sponsor = SponsorField,
				url = UrlField,
				host = HostField
			};
		}
	}
}
