/*
 * Serializes a table that maps resource paths to a version and two CRC strings as a JSON array,
 * and rebuilds the table from that array. ToJson writes one object per entry with Path, Version,
 * UncompressCRC and CompressCRC, and Deserialize reads those same four keys back, so the two must
 * stay in step.
 */
using System;
using System.Collections.Generic;
using LitJson;

public class AssetsBundleMainfest
{
    public class ResVersion
    {
        public int Version = 1;
        public string UncompressCRC = string.Empty;
        public string CompressCRC = string.Empty;

        public ResVersion()
        {

        }

        public ResVersion(string uncompressCRC, string compressCRC, int version)
        {
            Version = version;
            UncompressCRC = uncompressCRC;
            CompressCRC = compressCRC;
        }
    }

    /// <summary>
    /// Keyed by resource path. Deserialize fills it with Add, so a JSON array that lists the same
    /// Path twice makes it throw.
    /// </summary>
    public Dictionary<string, ResVersion> ResMainfest = new Dictionary<string, ResVersion>();

    public string ToJson()
    {
        string serializeStr = string.Empty;

        // With no entries the result is the empty string, not an empty JSON array.
        if (ResMainfest.Count > 0)
        {
            JsonData resListArray = new JsonData(); ;

            foreach (KeyValuePair<string, ResVersion> res in ResMainfest)
            {
                JsonData item = new JsonData();
                item["Path"] = res.Key;
                item["Version"] = res.Value.Version;
                item["UncompressCRC"] = res.Value.UncompressCRC;
                item["CompressCRC"] = res.Value.CompressCRC;
                resListArray.Add(item);
            }

            serializeStr = resListArray.ToJson();
        }

        return serializeStr;
    }

    public void Deserialize(string json)
    {
        // Clearing first means the table afterwards holds only what this JSON lists.
        ResMainfest.Clear();

        JsonData resListArray = JsonMapper.ToObject(json);
        for (int i = 0; i < resListArray.Count; ++i)
        {
            ResVersion res = new ResVersion();
            // Version is read through its string form and int.Parse, so a non-integer value
            // throws.
            res.Version = int.Parse(resListArray[i]["Version"].ToString());
            res.UncompressCRC = resListArray[i]["UncompressCRC"].ToString();
            res.CompressCRC = resListArray[i]["CompressCRC"].ToString();

            ResMainfest.Add(resListArray[i]["Path"].ToString(),res);
        }
    }
}
