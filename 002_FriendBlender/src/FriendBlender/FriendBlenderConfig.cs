/*
 * Keeps user settings as JSON in a folder under the personal directory. First use of the type
 * creates that folder and copies the embedded LegalNotes.txt there if it is absent. Load returns
 * defaults when no file exists, and Save overwrites the whole file.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace FriendBlender
{
	public class FriendBlenderConfig
	{
		#region static
		/// <summary>
		/// The folder name comes from SharedStaticMemory, and the path ends with a separator.
		/// </summary>
		private static string basePath = 
			Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal),
			              SharedStaticMemory.MAIN_FOLDER + "/");
		private static string filename = Path.Combine (basePath, "config.json");
		
		
		static FriendBlenderConfig ()
		{
			//validate basedir
			if(!Directory.Exists(basePath))
			{
				Directory.CreateDirectory(basePath);
			}
			
			//validate LegalNotes export
			if(!File.Exists(Path.Combine (basePath, "LegalNotes.txt")))
			{
				string legalNotes =	EmbeddedResources.ResourceLoader.GetEmbeddedResourceString ("LegalNotes.txt");
				File.WriteAllText (Path.Combine (basePath, "LegalNotes.txt"), legalNotes);
			}
		}		
		#endregion static

		public FriendBlenderConfig ()
		{
			//create default config
			this.NumberOfUndoLevels = 5;
			this.NumberOfRecentFaces = 10;
			this.TutorialsVisible = true;
		}
		
		public int NumberOfRecentFaces {get; set;}
		
		public int NumberOfUndoLevels {get; set;}
		
		public bool TutorialsVisible {get; set;}
		
		public void Save()
		{
			File.WriteAllText (filename, JsonConvert.SerializeObject (this));
		}
		
		public static FriendBlenderConfig Load ()
		{
			if (File.Exists (filename)) {
				string jsonConfig = System.IO.File.ReadAllText(filename);
				// Json.NET builds the object through the parameterless constructor, so keys
				// missing from the file keep the defaults set there.
				return JsonConvert.DeserializeObject<FriendBlenderConfig> (jsonConfig);
			}
			return new FriendBlenderConfig ();
		}
		
	}

}
