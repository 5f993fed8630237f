/*
 * Supplies the HTML and CSS fragments that report stylesheets and generators use to frame a
 * report. The start, end and style texts and the logo images are kept as files in the folder named
 * by the GeneralStorage setting. On first use each missing file is created from a built-in default
 * (text) or copied from the application folder (images). After that the stored file is used, so
 * editing it changes every report. Any read or write failure falls back to the default text, or to
 * the default image when it can be read. Images are returned as base64 data URIs so the HTML needs
 * no external files.
 */
using System;
using SynergyServerScripting.Entities;
using System.Reflection;
using Contracts.IO;


namespace SynergyServerScripting.Reports
{
    [Obfuscation(Exclude = true)]  
    public static class ReportHelpers
    {
        /// <summary>
        /// Fallback text for the ReportStyle file. The $LinkStyle placeholder is replaced with
        /// LINK_STYLE before the file is written, and the tree rules from TREE_STYLE are repeated
        /// at the end.
        /// </summary>
        private const string DEFAULT_STYLE = @"
.synergy_table
{
    empty-cells: show;
    width: 100%;
	padding-left: 40px;
	padding-right: 40px;
	border-top: 1px solid #4c8fcc;
	border-bottom: 1px solid #4c8fcc;
}

.synergy_th
{
    text-align: left;
    color: #4c8fcc;
	font-size: 14px;
	font-weight: bold;
}

.synergy_td
{
    cellpadding: 12px;
	font-size: 14px;
	color: #646363;
}
.synergy_td_alternate
{
	background-color: #dbecf7;
	cellpadding: 12px;
	font-size: 14px;
	color: #646363;
}

.synergy_table a, .synergy_table a:link, .synergy_table a:visited
{
    color: blue;
}

body {
margin: 0px;
}

.text-content a
{
    $LinkStyle
}

.title {
    background: #004a80;
    color: white;
    font-size: x-large;
    font-weight: bold;
    text-align: center;
    border-bottom: solid 1px 
}

.sub_title {
    background-color: #4c8fcc;
    color: white;
    font-size: 20px;
    font-weight: bold;
    padding: 30px;
    text-align: left;
}

table {
    empty-cells: show;
    border: 0px solid black;
    border-collapse: collapse;
    width: 100%;
}

.first_column {
    width: 15%;
    text-align: left;
    font-weight: bolder;
}

.info_first_col {
    width: 15%;
    text-align: left;
    font-weight: bolder;
}

.info_second_col {
    width: 35%;
    text-align: left;
}

.section_header {
    font-size: 20px;
    font-weight: bold;
    color: #0a2340;
}

.report_header {
    font-size: 30px;
    font-weight: bold;
    color: #4c8fcc;
    padding-top: 44px;
    padding-bottom: 40px;
    padding-left: 40px;
}

.app_details {
    font-size: small;
    font-weight: bold;
}

.graph 
{
    width: 75%;
}

.report_gadget {
    background-color: white;
    -webkit-box-shadow: 0px 4px 30px 0px rgba(0,0,0,0.15);
    -moz-box-shadow: 0px 4px 30px 0px rgba(0,0,0,0.15);
    box-shadow: 0px 4px 30px 0px rgba(0,0,0,0.15);
    margin: 50px;
    width: 1094px;
}

.no_width_report_gadget {
    background-color: white;
    -webkit-box-shadow: 0px 4px 30px 0px rgba(0,0,0,0.15);
    -moz-box-shadow: 0px 4px 30px 0px rgba(0,0,0,0.15);
    box-shadow: 0px 4px 30px 0px rgba(0,0,0,0.15);
    margin: 50px;
}
  .synergy_list_header {
  text-align: left;
    color: #4c8fcc;
	font-size: 14px;
	font-weight: bold;
}
.synergy_list_alternate
{
	background-color: #dbecf7;
}
.synergy_list {
  list-style: none;
  margin: 0;
  padding: 0;
  padding-left: 15px;
}
.synergy_list .synergy_list_type_tree {
  display: none;
}
.synergy_list .synergy_list__item {
  position: relative;
  display: inline-block;
  width: 100%;
  line-height: 1.5 ;
}
  .synergy_list .synergy_list__item:before {
  content: '';
  position: absolute;
  border-top: 1px solid black;
  border-left: 1px solid black;
  width: 11px;
  height: 100%;
  left: -10px;
  top: 12px;
}
.synergy_list .synergy_list__item:after {
  content: '';
  position: absolute;
  border-left: 1px solid black;
  height: 80%;
  left: -10px;
  top: -8px;
  z-index: 1;
}
.synergy_list .synergy_list__item:last-child:before {
  border-left: none;
}
.synergy_list .synergy_list__item:last-child:after {
    height: 20px;
}
.synergy_list .synergy_checkbox {
  position: absolute;
  top: -99999px;
}
.synergy_list .synergy_checkbox:checked + .synergy_list_type_tree {
  display: block;
}
.synergy_parent {
  cursor: pointer;
}
.other_div {
  display: inline-block;
  width: 100px;
}
";

        /// <summary>
        /// Returned as is by GetReportTreeStyles, with no stored file to override it.
        /// </summary>
        private const string TREE_STYLE = @"
  .synergy_list_header {
  text-align: left;
    color: #4c8fcc;
	font-size: 14px;
	font-weight: bold;
}
.synergy_list_alternate
{
	background-color: #dbecf7;
}
.synergy_list {
  list-style: none;
  margin: 0;
  padding: 0;
  padding-left: 15px;
}
.synergy_list .synergy_list_type_tree {
  display: none;
}
.synergy_list .synergy_list__item {
  position: relative;
  display: inline-block;
  width: 100%;
  line-height: 1.5 ;
}
  .synergy_list .synergy_list__item:before {
  content: '';
  position: absolute;
  border-top: 1px solid black;
  border-left: 1px solid black;
  width: 11px;
  height: 100%;
  left: -10px;
  top: 12px;
}
.synergy_list .synergy_list__item:after {
  content: '';
  position: absolute;
  border-left: 1px solid black;
  height: 80%;
  left: -10px;
  top: -8px;
  z-index: 1;
}
.synergy_list .synergy_list__item:last-child:before {
  border-left: none;
}
.synergy_list .synergy_list__item:last-child:after {
    height: 20px;
}
.synergy_list .synergy_checkbox {
  position: absolute;
  top: -99999px;
}
.synergy_list .synergy_checkbox:checked + .synergy_list_type_tree {
  display: block;
}
.synergy_parent {
  cursor: pointer;
}
.other_div {
  display: inline-block;
  width: 100px;
}
";

        /// <summary>
        /// CSS declarations only, without a selector; they are inserted into the .text-content a
        /// rule of DEFAULT_STYLE.
        /// </summary>
        private const string LINK_STYLE = @"
    color: #699BE2;
    font-weight: bold;
    cursor:pointer;
    display:inline-block;
    margin-top:8px;
    margin-bottom:8px;
    text-decoration: none;
    text-transform: none;

";

        /// <summary>
        /// Opens the outer layout tables and leaves them open for the report content. {HeaderLogo}
        /// and {Title} are returned unfilled.
        /// </summary>
        private const string DEFAULT_START_OF_REPORT = @"
<table  style='width: 100%; background-color: #dbecf7; font-family: ""Helvetica Neue"", Helvetica, Arial, sans-serif;'>
	<tr height='30px'>
		<td>&nbsp;</td>
	</tr>
	<tr>
		<td>
			<!-- Main Container -->
			<table style= 'width: 1200px; background: #FFFFFF;' bgcolor='#FFFFFF' align='center' cellspacing='0' cellpadding='0' border='0'>				
				<tr>
					<td>
						<!-- Content Container -->
						<table style= 'width: 1200px; text-transform: none;' align='center' cellspacing='0' cellpadding='0' border='0'>	
							<tr>
								<td>
                                    <a href='http://www.contoso.example' rel='nofollow'>
									    <img  width='1200px' src='{HeaderLogo}'/>
                                    </a>
								</td>
							</tr>
                            <tr>
                                <td>
                                    <DIV style=""FONT-SIZE: 30px; COLOR: #4c8fcc; padding-top: 44px; padding-bottom: 40px; padding-left: 40px;"">{Title}</DIV>
                                    <div style=""padding-bottom: 40px; padding-left: 40px; border-top: 1px solid #4c8fcc;"" ></DIV>
                                </td>
                            </tr>
			
							<tr align=""center"">
								<!-- Message Content -->
								<td>
								<br/>

";
        /// <summary>
        /// Closes the cells and tables opened by DEFAULT_START_OF_REPORT, so the two are used as a
        /// pair. {FooterLogo} is left for the caller to fill.
        /// </summary>
        private const string DEFAULT_END_OF_REPORT = @"
								    <br/>
								</td>
							</tr>
							<tr>
							<td>
								
									<img width='1200px' src='{FooterLogo}' align='right'>
								
							</td>
							</tr>
							
						</table>
                    </td>
				</tr>
			</table>
        </td>
	</tr>
</table>";



        #region Public Methods
        /// <summary>
        /// Returns the stored StartOfReport file, creating it from the default the first time.
        /// </summary>
        public static string GetStartOfReport()
        {
            string general_storage = Server.GetSetting("GeneralStorage");

            // A missing setting becomes an empty folder part, so the combine never receives null.
            // The same pattern repeats in each getter below.
            if(general_storage == null)
            {
                general_storage = "";
            }
            else { }

            return ReadOrCreateFile(Contracts.IO.Path.Combine(general_storage, "StartOfReport"), DEFAULT_START_OF_REPORT);
        }

        /// <summary>
        /// Returns a data URI for image_path, first copying default_path there if it is missing.
        /// The prefix always says image/jpg, whatever the file holds.
        /// </summary>
        private static string ReadOrCreateImage(string image_path, string default_path)
        {
            string data_start = @"data:image/jpg;base64,";
            string ret = "";

            try
            {
                if(!Contracts.IO.File.Exists(image_path))
                {
                    Contracts.IO.File.Copy(default_path, image_path);
                }
                else { }

                // Reached only when the file exists or the copy succeeded.
                ret = data_start + System.Convert.ToBase64String(Contracts.IO.File.ReadAllBytes(image_path));   
            }
            catch(Exception)
            {
                // Any failure, such as a failed copy or an unreadable stored image, falls back to
                // the application's default image. When that is absent too, the result is an empty
                // string.
                if(Contracts.IO.File.Exists(default_path))
                {
                    ret = data_start + System.Convert.ToBase64String(Contracts.IO.File.ReadAllBytes(default_path));
                }
                else { }
            }

            return ret;
        }

        /// <summary>
        /// Returns the stored EndOfReport file, or the built-in ending on first use or on failure.
        /// </summary>
        public static string GetEndOfReport()
        {
            string general_storage = Server.GetSetting("GeneralStorage");

            if(general_storage == null)
            {
                general_storage = "";
            }
            else { }

            return ReadOrCreateFile(Contracts.IO.Path.Combine(general_storage, "EndOfReport"), DEFAULT_END_OF_REPORT);
        }

        public static string GetReportStartBanner()
        {
            string general_storage = Server.GetSetting("GeneralStorage");

            if(general_storage == null)
            {
                general_storage = "";
            }
            else { }

            // Default images are looked up in the application's base directory.
            string assembly_dir = AppDomain.CurrentDomain.BaseDirectory;

            // The stored ReportHeaderLogo.jpg wins; otherwise the copy shipped in the application
            // folder is used.
            return ReadOrCreateImage(Contracts.IO.Path.Combine(general_storage, "ReportHeaderLogo.jpg"), Contracts.IO.Path.Combine(assembly_dir, "ReportHeaderLogo.jpg"));
        }

        public static string GetReportEndBanner()
        {
            string general_storage = Server.GetSetting("GeneralStorage");

            if(general_storage == null)
            {
                general_storage = "";
            }
            else { }

            string assembly_dir = AppDomain.CurrentDomain.BaseDirectory;

            // Same lookup as the header, with ReportFooterLogo.jpg.
            return ReadOrCreateImage(Contracts.IO.Path.Combine(general_storage, "ReportFooterLogo.jpg"), Contracts.IO.Path.Combine(assembly_dir, "ReportFooterLogo.jpg"));
        }        

        /// <summary>
        /// img_name is used unchanged both in the storage folder and in the application folder. For
        /// warn.png the stored warn.png is read, after being copied from the application folder
        /// when missing.
        /// </summary>
        public static string GetReportIcon(string img_name)
        {
            string general_storage = Server.GetSetting("GeneralStorage");

            if(general_storage == null)
            {
                general_storage = "";
            }
            else { }

            string assembly_dir = AppDomain.CurrentDomain.BaseDirectory;

            string default_path = Contracts.IO.Path.Combine(assembly_dir, img_name);

            return ReadOrCreateImage(Contracts.IO.Path.Combine(general_storage, img_name), default_path);
        }

        public static string GetReportTreeStyles()
        {
            return TREE_STYLE;
        }

        /// <summary>
        /// Returns the stored ReportStyle file. The default it writes already has the link rules
        /// substituted in.
        /// </summary>
        public static string GetReportStyles()
        {
            string general_storage = Server.GetSetting("GeneralStorage");

            if(general_storage == null)
            {
                general_storage = "";
            }
            else { }

            return ReadOrCreateFile(Contracts.IO.Path.Combine(general_storage, "ReportStyle"), DEFAULT_STYLE.Replace("$LinkStyle", LINK_STYLE));
        }

        /// <summary>
        /// Writes file_default to path only when nothing is there, then returns whatever the file
        /// holds. An existing file is never overwritten. Any exception, including a failed write,
        /// returns file_default instead.
        /// </summary>
        static string ReadOrCreateFile(string path, string file_default)
        {
            try
            {
                if(!Contracts.IO.File.Exists(path))
                {
                    Contracts.IO.File.WriteAllText(path, file_default);                
                }
                else { }

                return  Contracts.IO.File.ReadAllText(path);
            }
            catch(Exception)
            {
                return file_default;
            }
        }

        /// <summary>
        /// The title is inserted verbatim. The sub_title div is closed here, so the result leaves
        /// only the outer gadget div open.
        /// </summary>
        public static string GetReportGadgetStart(string title)
        {
            return "<div class='report_gadget'>" + "<div class='sub_title'>" + title + "</div>";
        }

        /// <summary>
        /// Same as GetReportGadgetStart, but the gadget class has no fixed width.
        /// </summary>
        public static string GetNoWidthReportGadgetStart(string title)
        {
            return "<div class='no_width_report_gadget'>" + "<div class='sub_title'>" + title + "</div>";
        }

        /// <summary>
        /// Closes the single div left open by either gadget start; call it once per start.
        /// </summary>
        public static string GetReportGadgetEnd()
        {
            return "</div>";
        }
        #endregion
    }
}
