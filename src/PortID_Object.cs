/*
 * Keeps the list of PAC port IDs detected by the agent and an XML record that gives each port a
 * name and description. GetListfromAgentClient refreshes the list from the native DLL. SetPortName
 * then fills in names from the record, and Save_Agent_List writes edits back. The record is read
 * once in the constructor, and only the save methods write it to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace WG_Agent
{
    //Agent偵測的PAC-PORT-ID列表, 以及保存的Record (xml, 也是Agent的Account設定)
    class PortID_Object
    {
        [DllImport("WG-AgentClient.dll")]
        public static extern Int32 GetPORTID(Int32 index);

        [DllImport("WG-AgentClient.dll")]
        public static extern bool GetPORTID_Status(Int32 index);

        //Record檔案, 在程式的工作目錄
        private const string RecordFile = "AccountSetting.xml";
        private XmlDocument m_doc = new XmlDocument();

        public List<AgentID_DS> AgentID_List = new List<AgentID_DS>();

        /// <summary>
        /// The record is loaded from the working directory if it exists; otherwise an empty
        /// PortID_List root is kept in memory, and no file is written until a save.
        /// </summary>
        public PortID_Object()
        {
            if (File.Exists(RecordFile))
            {
                m_doc.Load(RecordFile);
            }
            else
            {
                m_doc.AppendChild(m_doc.CreateElement("PortID_List"));
            }
        }

        //向Agent取得偵測的PAC-PORT-ID與連線狀態
        public bool GetListfromAgentClient()
        {
            int amount = Account_StatusCtrl.GetPORTID_Amount();
            // A negative count means the agent could not report, so the current list is left
            // unchanged.
            if (amount < 0) return false;

            List<AgentID_DS> list = new List<AgentID_DS>();
            for (int i = 0; i < amount; i++)
            {
                int portID = GetPORTID(i);
                // The method returns early before AgentID_List is replaced, so a failure partway
                // through keeps the previous list intact.
                if (portID < 0) return false;

                AgentID_DS item = new AgentID_DS();
                item.portID = (UInt16)portID;
                item.status = GetPORTID_Status(i);
                list.Add(item);
            }
            AgentID_List = list;
            return true;
        }

        //從Record取得名稱與描述
        public void SetPortName()
        {
            foreach (AgentID_DS item in AgentID_List)
            {
                XmlElement node = FindXmlNode(item.portID);
                if (node == null)
                {
                    // A port with no record entry gets a default name. Its description is left as
                    // it is.
                    item.portID_Name = "NewPAC";
                }
                else
                {
                    item.portID_Name = node.GetAttribute("Name");
                    item.description = node.GetAttribute("Description");
                }
            }
        }

        //把列表寫入Record並儲存
        public void Save_Agent_List()
        {
            foreach (AgentID_DS item in AgentID_List)
            {
                XmlElement node = FindXmlNode(item.portID);
                // A port seen for the first time gets a new PAC element keyed by its PortID.
                // Existing elements only have Name and Description overwritten.
                if (node == null)
                {
                    node = m_doc.CreateElement("PAC");
                    node.SetAttribute("PortID", item.portID.ToString());
                    m_doc.DocumentElement.AppendChild(node);
                }
                node.SetAttribute("Name", item.portID_Name);
                node.SetAttribute("Description", item.description);
            }
            // The whole document is written, so entries for ports no longer detected stay in the
            // file until RemoveXmlNode deletes them.
            SaveDocument();
        }

        public void SaveDocument()
        {
            m_doc.Save(RecordFile);
        }

        public void RemoveXmlNode(int portID)
        {
            XmlElement node = FindXmlNode(portID);
            if (node != null)
            {
                m_doc.DocumentElement.RemoveChild(node);
            }
            // The file is saved even when no matching entry existed.
            SaveDocument();
        }

        public AgentID_DS Find_PortID_Object(int portID)
        {
            // Returns null when no item has that port ID.
            return AgentID_List.Find(x => x.portID == portID);
        }

        public void ClearPortID_List()
        {
            AgentID_List.Clear();
        }

        public void UpdatePortID_List(AgentID_DS item)
        {
            // IndexOf matches through Equals. If the item is not in the list, nothing changes.
            int index = AgentID_List.IndexOf(item);
            if (index >= 0)
            {
                AgentID_List[index] = item;
            }
        }

        private XmlElement FindXmlNode(int portID)
        {
            // The lookup compares the attribute as text, so port 5 becomes the query
            // PAC[@PortID='5'].
            return (XmlElement)m_doc.DocumentElement.SelectSingleNode("PAC[@PortID='" + portID + "']");
        }
    }
}
