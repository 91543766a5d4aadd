/*
 * Command-line entry point that passes the first argument as the XML file, the second as the
 * container tag and the rest as identifying tags to an XMLRecordFileProcessor, then runs its
 * extract pass.
 */
using System;
using Core;
using Core.XMLRecords;

namespace Commandline.ExtractXMLRecord
{
    class extractXMLRecord
    {
        public static void Main(string[] args)
        {
            int iStatus = 0;
            try
            {
                if(args.Length < 3)
                {
                    throw new ArgumentException("3 or more parameters are expected. 1 XML filename, 1 container tag and identifying tags (1 or more)");
                }
               
                // Holds arguments from index 2 on; five arguments give three tags.
                string[] args2 = new string[args.Length - 2];
                for(int i=2; i < args.Length; i++)
                {
                    args2[i-2] = args[i];
                }

                XMLRecordFileProcessor processor = new XMLRecordFileProcessor(args[0], args[1], args2);

                processor.Process(XMLRecordFileProcessor.ProcessType.EXTRACT);
                iStatus = 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                iStatus = 1;
            }
            finally
            {
                // Exits with 0 on success or 1 after any exception is printed.
                Environment.Exit(iStatus);
            }
        }
    }
}
