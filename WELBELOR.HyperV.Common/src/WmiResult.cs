using System;
using System.Collections.Generic;
using System.Linq;

namespace WELBELOR.HyperV.Common
{
    public class WmiResult
    {
        private List<string> queryCollection;

        public WmiResult()
        {
            Datas = new List<Tuple<int, List<string>>>();
        }

        public WmiResult(List<string> queryCollection)
        {
            Datas = new List<Tuple<int, List<string>>>();
            this.queryCollection = queryCollection;
            FetchFields();
            FetchDatas();
        }

        private void FetchFields()
        {
             // Column names are stored in lower case. Two names that differ only in case make Add
             // throw ArgumentException.
             Dictionary<string, int> idxDic = new Dictionary<string, int>();
            // With fewer than two lines there is no header, and FieldIndex ends up empty.
            if (queryCollection.Count >= 2)
            {
                var columns = queryCollection[1].Split("|");
                for (int i = 0; i < columns.Length; i++)
                {
                    idxDic.Add(columns[i].ToLower(), i);
                }
            }
            FieldIndex = idxDic;
        }


        private void FetchDatas()
        {
            if (queryCollection.Count <= 2)
                return;
            // Row numbers restart at 0. For ["x", "Name|State", "vm1|2"], Datas is [(0, [vm1, 2])]
            // and FieldIndex is {name: 0, state: 1}.
            for (int i = 2; i < queryCollection.Count; i++)
            {
                var columns = queryCollection[i].Split("|");
                Datas.Add(new Tuple<int, List<string>>(i - 2, columns.ToList()));
            }
        }



        public List<string> QueryCollection
        {
            get { return queryCollection; }
            set
            { 
                queryCollection = value;
                // Datas is cleared before parsing again because FetchDatas only appends, so the
                // old rows would otherwise stay in front of the new ones.
                FetchFields();
                Datas.Clear();
                FetchDatas();
            }
        }

        public Dictionary<string, int> FieldIndex { get; set; }

        public List<Tuple<int, List<string>>> Datas { get; set; }


        public string GetValue(int row, string field)
        {
            // A row past the end gives null, while an unknown column gives "". Callers can tell
            // the two cases apart.
            if (Datas.Count <= row)
                return null;
            if (!FieldIndex.ContainsKey(field.ToLower()))
                return "";
            var vValue = Datas[row].Item2[FieldIndex[field.ToLower()]];
            // Empty, "(null)" and "NULL" cells all come back as "". With the example above,
            // GetValue(0, "STATE") returns "2".
            if (string.IsNullOrEmpty(vValue) || vValue == "(null)" || vValue == "NULL")
                return "";
            else
                return vValue;
        }


    }
}
