/*
 * Keeps the best time in the static bestsc and persists it as JSON in the persistent data folder.
 * Save copies cal_scr_gg.now into it and writes the file, and Load reads the file back when it
 * exists.
 */
using UnityEngine;
using System.IO;

public class save : MonoBehaviour {
    public static float bestsc;
    public void Save()
    {
        bestsc = cal_scr_gg.now;
        playerData data = new playerData();
        data.bestsc = bestsc;
        File.WriteAllText(Application.persistentDataPath + "/playerInfo.dat", JsonUtility.ToJson(data));
    }
    public void Load()
    {
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            string json = File.ReadAllText(Application.persistentDataPath + "/playerInfo.dat");
            playerData data = null;
            // Unparseable JSON leaves bestsc at its current value.
            try
            {
                data = JsonUtility.FromJson<playerData>(json);
            }
            catch (System.ArgumentException)
            {
            }
            if (data != null)
            {
                bestsc =data.bestsc;
            }
        }
    }
}
[System.Serializable]
class playerData{
    public float bestsc;
}
