/*
 * Reads device data from WMI and returns lists of strings. GetFtdiComInfo and GetManagementInfo
 * scan each Win32_PnPEntity whose text form contains FTDIBUS and return the text inside the first
 * parentheses of its Name. GetCOMInfo first lists every Win32_SerialPort DeviceID, then appends
 * the same parenthesized text for PnP entities matching ESU-400. The methods share no state and
 * can be called in any order.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Collections.Generic;
using System.Management;

namespace Streamer
{
  class ManagementInfo
  {

    public List<string> GetFtdiComInfo()
    {
      ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_DiskDrive");
      ManagementObjectCollection coll = searcher.Get(); ManagementObject entity;
      ManagementObjectCollection.ManagementObjectEnumerator collEnum = coll.GetEnumerator();
      searcher = new ManagementObjectSearcher("Select * from Win32_PnPEntity");
      coll = searcher.Get(); collEnum = coll.GetEnumerator();
      List<string> list = new List<string>();

      while (collEnum.MoveNext())
      {
        entity = (ManagementObject)collEnum.Current;
        // ToString on a ManagementObject gives its WMI path, which holds the device ID, so the
        // filter matches that path rather than the display name.
        string entityInfo = entity.ToString();

        if (entityInfo.Contains("FTDIBUS"))
        {
          entityInfo = entity.GetPropertyValue("Name").ToString();
          // Splitting a Name such as "Device (X)" yields "Device ", "X" and "", so result[1] is
          // the first parenthesized text; a Name with no parenthesis gives one piece, and the
          // indexing throws IndexOutOfRangeException.
          string[] result = entityInfo.Split('(', ')');

          list.Add(result[1]);
        }
      }
      return list;
    }


    public List<string> GetCOMInfo()
    {
      ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_SerialPort");
      ManagementObjectCollection coll = searcher.Get(); ManagementObject entity;
      ManagementObjectCollection.ManagementObjectEnumerator collEnum = coll.GetEnumerator();
      List<string> list = new List<string>();

      while (collEnum.MoveNext())
      {
        entity = (ManagementObject)collEnum.Current;
        // Serial-port DeviceIDs come first in the list, ahead of any ESU-400 entries.
        list.Add(entity.GetPropertyValue("DeviceID").ToString());
      }

      searcher = new ManagementObjectSearcher("Select * from Win32_PnPEntity");
      coll = searcher.Get(); collEnum = coll.GetEnumerator();
      while (collEnum.MoveNext())
      {
        entity = (ManagementObject)collEnum.Current;
        string entityInfo = entity.ToString();

        if (entityInfo.Contains("ESU-400"))
        {
          entityInfo = (string)entity.GetPropertyValue("Name");
          string[] result = entityInfo.Split('(', ')');

          list.Add(result[1]);
        }
      }

      return list;
    }

    /// <summary>
    /// Yields the same entries as GetFtdiComInfo, taken from the Win32_PnPEntity scan.
    /// </summary>
    public List<string> GetManagementInfo()
    {
      ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_USBControllerDevice");
      ManagementObjectCollection coll = searcher.Get(); ManagementObject entity;
      ManagementObjectCollection.ManagementObjectEnumerator collEnum = coll.GetEnumerator();
      searcher = new ManagementObjectSearcher("Select * from Win32_PnPEntity");
      coll = searcher.Get(); collEnum = coll.GetEnumerator();
      List<string> list = new List<string>();

      while (collEnum.MoveNext())
      {
        entity = (ManagementObject)collEnum.Current;
        string entityInfo = entity.ToString();
        if (entityInfo.Contains("FTDIBUS"))
        {
          entityInfo = entity.GetPropertyValue("Name").ToString();
          string[] result = entityInfo.Split('(', ')');

          list.Add(result[1]);
        }
      }

      return list;
    }
  }
}
