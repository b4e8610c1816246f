/*
 * Prints each rule and tag read from the settings XML named by the first argument. It then prints
 * a JSON reply read from the file named by the second argument, so both arguments are required.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Common;
using DataAraneid;

namespace Example
{
    public class Program
    {
        static void Main(string[] args)
        {
            List<DataList> list = new XmlHelp(args[0]).GetXml();
            foreach (DataList rule in list) {
                Console.WriteLine("Rule " + rule.Name + ": IsReply=" + rule.IsReply + ", Option=" + rule.Option);
                foreach (XmlTag tag in rule.XmlTagList) {
                    Console.WriteLine("  Tag " + tag.TagName + ": TagXpath=" + tag.TagXpath + ", IsAttribute=" + tag.IsAttribute
                        + ", AttName=" + tag.AttName + ", AttRegex=" + tag.AttRegex);
                }
            }
            // Deserializes the whole file into RootObject; data stays null when the JSON has no
            // data member, hence the check below.
            RootObject reply = JsonSerializer.Deserialize<RootObject>(File.ReadAllText(args[1]));
            Console.WriteLine("Reply: logid=" + reply.logid + ", code=" + reply.code + ", msg=" + reply.msg);
            if (reply.data == null) {
                Console.WriteLine("The reply holds no data.");
            } else {
                Console.WriteLine("data.html=" + reply.data.html);
            }
        }
    }
}
