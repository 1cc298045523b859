// Stand-in for the Google Play Games plug-in's saved games (GooglePlayGames.BasicApi.SavedGame): each saved
// game is a file under Application.persistentDataPath.
using System;
using System.IO;
using UnityEngine;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SavedGameRequestStatus { Success = 1, TimeoutError = -1, InternalError = -2, AuthenticationError = -3, BadInputError = -4 }

	public enum ConflictResolutionStrategy { UseLongestPlaytime, UseOriginal, UseUnmerged }

	public interface ISavedGameMetadata
	{
		string Filename { get; }
	}

	public struct SavedGameMetadataUpdate
	{
		public string UpdatedDescription;

		public class Builder
		{
			string _description;

			public Builder WithUpdatedDescription(string description) { _description = description; return this; }

			public SavedGameMetadataUpdate Build() { return new SavedGameMetadataUpdate { UpdatedDescription = _description }; }
		}
	}

	public interface ISavedGameClient
	{
		void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
		void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
	}

	class SavedGameClient : ISavedGameClient
	{
		class Metadata : ISavedGameMetadata
		{
			public string Filename { get; set; }
		}

		static string _path(string filename) { return Path.Combine(Application.persistentDataPath, "savedgame-" + filename + ".bin"); }

		public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			// Always answers Success at once, ignoring source and strategy; the real plug-in opens
			// the snapshot on the server and resolves conflicts by the given strategy.
			callback(SavedGameRequestStatus.Success, new Metadata { Filename = filename });
		}

		public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
		{
			string path = _path(metadata.Filename);
			completedCallback(SavedGameRequestStatus.Success, File.Exists(path) ? File.ReadAllBytes(path) : new byte[0]);
		}

		public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllBytes(_path(metadata.Filename), updatedBinaryData);
			// The description is only logged here; the real plug-in stores it in the snapshot's
			// metadata.
			Debug.Log("Saved game " + metadata.Filename + ": " + updatedBinaryData.Length + " bytes (" + updateForMetadata.UpdatedDescription + ")");
			callback(SavedGameRequestStatus.Success, new Metadata { Filename = metadata.Filename });
		}
	}
}
