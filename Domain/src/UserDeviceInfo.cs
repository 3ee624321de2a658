/*
 * Holds one device's model, platform, OS version, app version and last-update text, and parses a
 * list of them from text in which devices are separated by ' |' and fields by '::'. The
 * constructor takes the fields in the order ToString writes them.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class UserDeviceInfo
    {
        public static readonly string DeviceSeprator = " |";

        public string Model { get; set; }
        public string AppVersion { get; set; }
        public string Platform { get; set; }
        public string OsVersion { get; set; }
        public string LastUpdateDate { get; set; }

        public UserDeviceInfo(params string[] data)
        {
            // A missing position leaves its property null instead of throwing.
            Model = data.ElementAtOrDefault(0);
            Platform = data.ElementAtOrDefault(1);
            OsVersion = data.ElementAtOrDefault(2);
            AppVersion = data.ElementAtOrDefault(3);
            LastUpdateDate = data.ElementAtOrDefault(4);
        }

        static UserDeviceInfo ToDeviceInfo(string deviceInfo)
        {
            var tokens = deviceInfo.OrEmpty().Split("::");
            
            // Only entries with exactly five fields are accepted; any other entry gives null and
            // is dropped, so a value containing '::' makes its device unreadable.
            if(tokens.Length != 5) return null;
            return new UserDeviceInfo(tokens);
        }        

        public static List<UserDeviceInfo> ParseDeviceInfos(string hardwareInfo)
        {
            return hardwareInfo.OrEmpty()
                    .Split(DeviceSeprator)
                    .Select(ToDeviceInfo)
                    .ExceptNull()
                    .ToList();
        }

        public override string ToString() => Model + "::" + Platform + "::" + OsVersion + "::" + AppVersion + "::" + LastUpdateDate;
    }
}
