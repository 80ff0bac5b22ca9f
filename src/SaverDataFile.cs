/*
 * Saves ranking ints to a binary file in the app's persistent data folder and reads them back. The
 * file holds an Int32 count followed by that many Int32 values. load returns five zeros when the
 * file is missing or the header is unusable.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.IO;

public class SaverDataFile {
	
	[Serializable]
	class Rankings{
		public int[] list;

		public Rankings(int[] list){
			this.list = list;
		}

		public int[] getList(){
			return list;
		}
	}

	private string fileName;

	public SaverDataFile(){
		fileName = Application.persistentDataPath + "/dataZ.dat"; 
	}

	public void save(int[] list){
		FileStream stream = File.Create (fileName); 
		BinaryWriter writer = new BinaryWriter (stream);
		int[] values = new Rankings (list).getList ();
		// A null list is written as count -1, which readRankings rejects on load.
		writer.Write (values == null ? -1 : values.Length);
		if (values != null) {
			foreach (int value in values) {
				writer.Write (value);
			}
		}
		writer.Close ();
	}

	public int[] load(){
		Debug.Log (fileName);
		if (File.Exists (fileName)) {
			FileStream stream = File.Open (fileName, FileMode.Open);
			BinaryReader reader = new BinaryReader (stream);
			Rankings rankings = readRankings (reader, stream.Length);
			reader.Close ();
			if (rankings != null) {
				return rankings.getList();
			}
		}

		return new int[]{0,0,0,0,0};
	}

	private Rankings readRankings(BinaryReader reader, long length){
		// Too short to hold even the count.
		if (length < 4) {
			return null;
		}
		int count = reader.ReadInt32 ();
		if (count < 5) {
			// Fewer than five scores (or a negative count) is a broken file, treated as absent like
			// a short one.
			return null;
		}
		// Rejects a count larger than the remaining bytes can hold. For example, a 24-byte file
		// leaves 20 bytes after the count, room for at most 5 values.
		if (count > (length - 4) / 4) {
			return null;
		}
		int[] list = new int[count];
		for (int i = 0; i < count; i++) {
			list [i] = reader.ReadInt32 ();
		}
		return new Rankings (list);
	}

	
}
