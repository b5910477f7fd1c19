/*
 * Carries one file for DmsPdfPrint.Print: FilePath to print, plus RECORD_ID and KAITEI_NO, which
 * are sent with its print log.
 */
using System;

namespace DrawingManagementCommon.Print
{
    public class DmsPrintItem
    {
        public String RECORD_ID { get; set; }
        public int? KAITEI_NO { get; set; }
        public String FilePath { get; set; }

        public DmsPrintItem()
        {
        }

    }
}
