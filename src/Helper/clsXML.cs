/*
 * Turns XML files under App_Data into localized label text, HTML select markup and lookup or list
 * settings objects for an ASP.NET page. Every read maps a site path through
 * HttpContext.Current.Server.MapPath and loads the file fresh, so nothing is cached between calls
 * and each getter rebuilds its object from disk. Text comes from clsLanguage.getLangByID, which
 * picks the child element named by the session's AppDefLanguage value under a given ID in
 * XML_LANG.xml; the option, container and column readers all pass their label IDs through it.
 * clsLOV wraps code lists into select markup, clsLookUp and clsList build container and column
 * settings from their own config files, and the last two classes fill a flat five-field setting
 * per configuration ID. Each reader needs a current HTTP context, and translation also needs the
 * session value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Collections.Generic;

namespace BelsaTra
{
    namespace Helper
    {
        /// <summary>
        /// Has no fields or methods of its own; callers reach everything through its nested
        /// classes, for example clsXML.clsLanguage.getLangByID.
        /// </summary>
        public class clsXML
        {

            /// <summary>
            /// Helps to retrieve language depends on ID passed in the parameter
            /// </summary>
            public class clsLanguage
            {

                /// <summary>
                /// Gets the language by ID.
                /// </summary>
                /// <param name="psXmlID">The ps XML ID.</param>
                /// <returns></returns>
                public static String getLangByID(String psXmlID)
                {
                    // Stays empty when psXmlID is empty, so an empty ID returns an empty string
                    // without touching the file or the session.
                    String vsRslt = "";
                    XmlDocument loXDocLang = new XmlDocument();
                    try
                    {
                        // Only the empty string skips the lookup; any other value, including null,
                        // goes on to the file load and the XPath selection below.
                        if (psXmlID != "")
                        {
                            // The language file is loaded from disk on every call and nothing is
                            // cached, so callers that translate many IDs, such as the container
                            // constructors, reread it once per ID.
                            loXDocLang.Load(HttpContext.Current.Server.MapPath("~/App_Data/XML_LANG.xml"));
                            XmlNode loXEleLang = loXDocLang.DocumentElement;
                            // psXmlID is used as an XPath relative to the root element, so a plain
                            // ID selects the first child of the root with that name. The value
                            // read here is replaced on the next line; the step still throws if the
                            // ID element is missing, which sends control to the catch.
                            vsRslt = loXEleLang.SelectSingleNode(psXmlID).ChildNodes[0].Value;
                            // Picks the translation: the child of the ID node whose name equals
                            // the session's AppDefLanguage value, then that child's first text
                            // node. Example: ID TITLE with AppDefLanguage EN returns the text
                            // inside root/TITLE/EN. A missing session value, a missing language
                            // element or an empty one throws here.
                            vsRslt = loXEleLang.SelectSingleNode(psXmlID).SelectSingleNode(HttpContext.Current.Session["AppDefLanguage"].ToString()).ChildNodes[0].Value;
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors become visible text instead of being thrown, so callers get a
                        // string rather than an exception. For ID TITLE the result is lblTITLE
                        // followed by a space, a colon, a space and the exception message, which
                        // then appears wherever the label would have been shown.
                        vsRslt = "lbl" + psXmlID + " : " + e.Message;
                    }
                    finally
                    {
                    }
                    return vsRslt;
                }

                /// <summary>
                /// Gets the language by country and ID.
                /// </summary>
                /// <param name="psCntryID">The ps CNTRY ID.</param>
                /// <param name="psXmlID">The ps XML ID.</param>
                /// <returns></returns>
                public static String getLangByCountryAndID(String psCntryID, String psXmlID)
                {
                    String vsError = "";
                    String vsRslt = "";
                    XmlDocument oLangDoc = new XmlDocument();
                    try
                    {
                        // Unlike getLangByID, the language element is chosen by the psCntryID
                        // argument rather than by the session, and there is no empty-ID shortcut,
                        // so an empty ID goes straight into the lookup and fails into the catch.
                        oLangDoc.Load(HttpContext.Current.Server.MapPath("~/App_Data/XML_LANG.xml"));
                        XmlNode oLangNode = oLangDoc.DocumentElement;

                        // The path is root/psXmlID/psCntryID and then its first text node; for ID
                        // TITLE and country FR that is the text inside root/TITLE/FR. Either
                        // element missing, or an empty FR element, throws.
                        vsRslt = oLangNode.SelectSingleNode(psXmlID).SelectSingleNode(psCntryID).ChildNodes[0].Value;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                        // The fallback carries no message: a failed lookup for TITLE returns just
                        // lblTITLE. The exception text is kept only in the local vsError and is
                        // not returned.
                        vsRslt = "lbl" + psXmlID;
                    }
                    finally
                    {
                    }
                    return vsRslt;
                }

            }

            /// <summary>
            /// Builds HTML select markup from XML code lists. popLov and popLovGrp do the work;
            /// every other method fixes a file name, plus a group ID for the grouped ones, and
            /// delegates, always passing XML_LOV_DATA as the item element and LOV_ID as the code
            /// element.
            /// </summary>
            public class clsLOV
            {
                /// <summary>
                /// Populates LOV depends on the Xml and column of xml passed in parameter.
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <param name="psXMLFileName">Name of the ps XML file.</param>
                /// <param name="psSelectNodes">The ps select nodes.</param>
                /// <param name="psSelectSingleNode">The ps select single node.</param>
                /// <returns></returns>
                public static String popLov(String psTagID, String psXMLFileName, String psSelectNodes, String psSelectSingleNode)
                {
                    String vsError = "";
                    String rtnValue = "";
                    String vsCode = "";
                    String vsTextLangID = "";
                    XmlDocument loXDocLov = new XmlDocument();

                    try
                    {
                        // psXMLFileName is an application-relative path like the ~/App_Data names
                        // the wrappers pass; MapPath converts it to a disk path before loading. A
                        // missing file or malformed XML throws here and ends in the catch.
                        loXDocLov.Load(HttpContext.Current.Server.MapPath(psXMLFileName));
                        XmlNode loXEleLov = loXDocLov.DocumentElement;
                        // psSelectNodes is an XPath relative to the root element; with
                        // XML_LOV_DATA it selects every XML_LOV_DATA child of the root in document
                        // order, and that order becomes the option order since nothing sorts it.
                        XmlNodeList loXNodeLov = loXEleLov.SelectNodes(psSelectNodes);

                        // psTagID becomes the select element's id. A blank first option with empty
                        // value and empty text is always emitted, so a file with zero matching
                        // items still yields a select holding only that option.
                        rtnValue = rtnValue + "<select id=\"" + psTagID + "\">";
                        rtnValue += "<option value=\"\"></option>";

                        for (int i = 0; i < loXNodeLov.Count; i++)
                        {
                            // The code is the first text node of the item's psSelectSingleNode
                            // child, trimmed of surrounding whitespace; an item lacking that
                            // child, or with an empty one, throws and sends the whole call to the
                            // catch.
                            vsCode = loXNodeLov.Item(i).SelectSingleNode(psSelectSingleNode).ChildNodes[0].Value.Trim();
                            // The trimmed code doubles as the translation ID. getLangByID reports
                            // its own failures as text, so a code with no translation still
                            // produces an option whose text is the lbl error string instead of
                            // triggering the Data not found fallback.
                            vsTextLangID = clsXML.clsLanguage.getLangByID(vsCode);
                            // Example: tag cboX and items with codes A and B give a select with id
                            // cboX holding the blank option, then an option valued A showing A's
                            // translation, then one valued B showing B's translation, all in the
                            // session language.
                            rtnValue = rtnValue + "<option value=\"" + vsCode + "\">" + vsTextLangID + "</option>";
                        }
                        rtnValue += "</select>";

                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;

                        // The fallback is appended to rtnValue rather than replacing it, so it
                        // follows any markup the try block had already built. A failure on load or
                        // node selection leaves rtnValue empty first, giving only a one-option
                        // select whose value is empty and whose text is Data not found.
                        rtnValue = rtnValue + "<select id=\"" + psTagID + "\">";
                        rtnValue += "<option value=\"\">Data not found</option>";
                        rtnValue += "</select>";
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Religion LOV.
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovRlgn(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // popLov catches its own errors and returns markup in every branch, so
                        // this catch is reached only if popLov itself throws, in which case the
                        // method returns an empty string.
                        rtnValue = popLov(psTagID, "~/App_Data/XML_LOV_RLGN.xml", "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Gender LOV.
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovSex(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // Same delegation as the other wrappers; only the file differs, and that
                        // file needs XML_LOV_DATA children of its root, each with an LOV_ID child
                        // holding the code.
                        rtnValue = popLov(psTagID, "~/App_Data/XML_LOV_SEX.xml", "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Marital Status LOV.
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovMrtlSts(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // Codes from XML_LOV_MRTL_STS.xml are translated through XML_LANG.xml with
                        // the codes as IDs, so each code needs a matching entry there or its
                        // option shows the lbl error text.
                        rtnValue = popLov(psTagID, "~/App_Data/XML_LOV_MRTL_STS.xml", "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Department LOV
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovDept(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // Each call reloads XML_LOV_DEPT.xml and, once per item, XML_LANG.xml; a
                        // file with 10 department entries means 11 file loads for one rendered
                        // select.
                        rtnValue = popLov(psTagID, "~/App_Data/XML_LOV_DEPT.xml", "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Job Title LOV
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovJobTtl(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // A missing or malformed XML_LOV_JOB_TTL.xml does not reach the caller as
                        // an exception; popLov returns its Data not found select, which is passed
                        // through unchanged.
                        rtnValue = popLov(psTagID, "~/App_Data/XML_LOV_JOB_TTL.xml", "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Branch LOV
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovBrnch(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // The markup always begins with the blank option, so a branch list with N
                        // XML_LOV_DATA entries renders N plus 1 options; with 4 branches that is
                        // 5.
                        rtnValue = popLov(psTagID, "~/App_Data/XML_LOV_BRNCH.xml", "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Employee Exist Status LOV
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovEmpExistSts(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // Whitespace around each LOV_ID text is trimmed by popLov before use, so a
                        // code written with surrounding spaces becomes both the option value and
                        // the translation ID without them.
                        rtnValue = popLov(psTagID, "~/App_Data/XML_LOV_EMP_EXIST_STS.xml", "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Employee Terminated Status LOV
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovEmpSts(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // psTagID goes into the id attribute verbatim; two calls with the same tag
                        // ID on one page produce two elements sharing that id.
                        rtnValue = popLov(psTagID, "~/App_Data/XML_LOV_EMP_STS.xml", "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Employee Bussiness Action LOV
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovEmpBizAct(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // Codes from XML_LOV_EMP_BIZ_ACT.xml are emitted in the file's own order,
                        // so reordering entries in that file reorders the options.
                        rtnValue = popLov(psTagID, "~/App_Data/XML_LOV_EMP_BIZ_ACT.xml", "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates grp.
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <param name="psXMLFileName">Name of the ps XML file.</param>
                /// <param name="psLOVGrpID">The ps LOV GRP ID.</param>
                /// <param name="psSelectNodes">The ps select nodes.</param>
                /// <param name="psSelectSingleNode">The ps select single node.</param>
                /// <returns></returns>
                public static String popLovGrp(String psTagID, String psXMLFileName, String psLOVGrpID, String psSelectNodes, String psSelectSingleNode)
                {
                    String vsError = "";
                    String rtnValue = "";
                    String vsCode = "";
                    String vsTextLangID = "";
                    XmlDocument loXDocLov = new XmlDocument();

                    try
                    {
                        // Same flow as popLov with one extra step: items are searched only under
                        // the group element named psLOVGrpID, so one file can hold several
                        // independent lists side by side.
                        loXDocLov.Load(HttpContext.Current.Server.MapPath(psXMLFileName));
                        // psLOVGrpID is an XPath relative to the root; if no child has that name,
                        // SelectSingleNode returns null and the next line throws, producing the
                        // Data not found select.
                        XmlNode loXEleLov = loXDocLov.DocumentElement.SelectSingleNode(psLOVGrpID);
                        // Items are selected relative to the group node, so only XML_LOV_DATA
                        // children of root/psLOVGrpID are listed and items under other groups are
                        // ignored.
                        XmlNodeList loXNodeLov = loXEleLov.SelectNodes(psSelectNodes);

                        rtnValue = rtnValue + "<select id=\"" + psTagID + "\">";
                        rtnValue += "<option value=\"\"></option>";

                        for (int i = 0; i < loXNodeLov.Count; i++)
                        {
                            vsCode = loXNodeLov.Item(i).SelectSingleNode(psSelectSingleNode).ChildNodes[0].Value.Trim();
                            vsTextLangID = clsXML.clsLanguage.getLangByID(vsCode);
                            // Example: a group G1 holding items with codes A and B yields the
                            // blank option plus options A and B; a sibling group G2 in the same
                            // file contributes nothing.
                            rtnValue = rtnValue + "<option value=\"" + vsCode + "\">" + vsTextLangID + "</option>";
                        }
                        rtnValue += "</select>";

                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;

                        // As in popLov, the fallback is appended after whatever markup the try
                        // block had already built.
                        rtnValue = rtnValue + "<select id=\"" + psTagID + "\">";
                        rtnValue += "<option value=\"\">Data not found</option>";
                        rtnValue += "</select>";
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Employee Status group by bizaction of new employee
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovEmpStsBizNew(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    // The group ID comes from clsGeneral.LovBizActEmpInfo and is fetched before
                    // the try, so anything that call throws propagates to the caller instead of
                    // being caught here.
                    String vsLOVGrpID = clsGeneral.LovBizActEmpInfo.getEmpNew();

                    try
                    {
                        // All four grouped wrappers read XML_LOVGRP_EMP_STS_BYBIZ_ACT.xml and
                        // differ only in the group ID, so the group element names in that file
                        // must match the strings the clsGeneral getters return.
                        rtnValue = popLovGrp(psTagID, "~/App_Data/XML_LOVGRP_EMP_STS_BYBIZ_ACT.xml", vsLOVGrpID, "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Employee Status group by bizaction of employee promote
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovEmpStsBizPromote(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    // If the returned group ID has no element in the file, the result is the Data
                    // not found select rather than an empty list.
                    String vsLOVGrpID = clsGeneral.LovBizActEmpInfo.getEmpPromotion();

                    try
                    {
                        rtnValue = popLovGrp(psTagID, "~/App_Data/XML_LOVGRP_EMP_STS_BYBIZ_ACT.xml", vsLOVGrpID, "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Employee Status group by bizaction of employee demote
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovEmpStsBizDemote(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    // A group element that exists but has no XML_LOV_DATA children yields a select
                    // containing only the blank option, not the Data not found text.
                    String vsLOVGrpID = clsGeneral.LovBizActEmpInfo.getEmpDemotion();

                    try
                    {
                        rtnValue = popLovGrp(psTagID, "~/App_Data/XML_LOVGRP_EMP_STS_BYBIZ_ACT.xml", vsLOVGrpID, "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Populates Employee Status group by bizaction of employee quit
                /// </summary>
                /// <param name="psTagID">The ps tag ID.</param>
                /// <returns></returns>
                public static String popLovEmpStsBizQuit(String psTagID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    // The same file is reloaded on each of these calls; rendering all four grouped
                    // lists costs four loads of it plus one XML_LANG.xml load per listed item.
                    String vsLOVGrpID = clsGeneral.LovBizActEmpInfo.getEmpQuit();

                    try
                    {
                        rtnValue = popLovGrp(psTagID, "~/App_Data/XML_LOVGRP_EMP_STS_BYBIZ_ACT.xml", vsLOVGrpID, "XML_LOV_DATA", "LOV_ID");
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

            }

            /// <summary>
            /// Reads lookup settings from XML_LKP_CONF.xml. Each string getter builds a fresh
            /// CONTAINER_CONFIG for the given ID and returns one property, or an empty string when
            /// construction throws; getLookUpColumnConfig instead builds a recCOLUMN_CONFIG and
            /// lets its construction errors propagate.
            /// </summary>
            public class clsLookUp
            {
                /// <summary>
                /// Returns translated text, not an ID: CONTAINER_CONFIG stores getLangByID's result
                /// in CONFIG_TITLE_LANG_ID.
                /// </summary>
                public static String getLookupTitleDesc(String psLkpID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // Building the container loads XML_LKP_CONF.xml once and XML_LANG.xml
                        // twelve times, once per translated label, even though only the title is
                        // returned here.
                        clsXML.clsLookUp.CONTAINER_CONFIG aoLkpXConfig = new clsXML.clsLookUp.CONTAINER_CONFIG(psLkpID);
                        rtnValue = aoLkpXConfig.CONFIG_TITLE_LANG_ID;
                    }
                    catch (Exception e)
                    {
                        // The constructor rethrows, so an unknown lookup ID or any missing
                        // required element ends here and the method returns an empty string.
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Returns the raw text of CONFIG_TABLE_ID under the lookup's own CONTAINER_CONFIG
                /// node, untranslated and untrimmed.
                /// </summary>
                public static String getLookupTableID(String psLkpID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        clsXML.clsLookUp.CONTAINER_CONFIG aoLkpXConfig = new clsXML.clsLookUp.CONTAINER_CONFIG(psLkpID);
                        // The whole container is still built and every label translated before
                        // this one value is read, so the cost matches getLookupTitleDesc.
                        rtnValue = aoLkpXConfig.CONFIG_TABLE_ID;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Like the table ID getter, returns the untranslated CONFIG_TABLE_CLASS text, or
                /// an empty string when the configuration cannot be read.
                /// </summary>
                public static String getLookupTableClass(String psLkpID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        clsXML.clsLookUp.CONTAINER_CONFIG aoLkpXConfig = new clsXML.clsLookUp.CONTAINER_CONFIG(psLkpID);
                        rtnValue = aoLkpXConfig.CONFIG_TABLE_CLASS;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// An empty CONFIG_TABLE_DATASOURCE element makes the constructor throw, which this
                /// getter turns into an empty string, the same result as an unknown ID.
                /// </summary>
                public static String getLookupTableDataSource(String psLkpID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        clsXML.clsLookUp.CONTAINER_CONFIG aoLkpXConfig = new clsXML.clsLookUp.CONTAINER_CONFIG(psLkpID);
                        rtnValue = aoLkpXConfig.CONFIG_TABLE_DATASOURCE;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Returns CONFIG_TABLE_PK exactly as written in the file; nothing here checks it
                /// against the configured columns.
                /// </summary>
                public static String getLookupTablePK(String psLkpID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        clsXML.clsLookUp.CONTAINER_CONFIG aoLkpXConfig = new clsXML.clsLookUp.CONTAINER_CONFIG(psLkpID);
                        rtnValue = aoLkpXConfig.CONFIG_TABLE_PK;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Each getter reloads and reparses both files; code needing several values can
                /// construct one CONTAINER_CONFIG and read its properties instead of calling
                /// getters in turn.
                /// </summary>
                public static String getLookupTableSearchKey(String psLkpID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        clsXML.clsLookUp.CONTAINER_CONFIG aoLkpXConfig = new clsXML.clsLookUp.CONTAINER_CONFIG(psLkpID);
                        rtnValue = aoLkpXConfig.CONFIG_TABLE_SEARCH_KEY;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                public static List<COLUMN_CONFIG> getLookUpColumnConfig(String psLkpID)
                {
                    String vsError = "";
                    List<COLUMN_CONFIG> rtnValue = new List<COLUMN_CONFIG>();
                    // The recCOLUMN_CONFIG is built before the try, so a missing ID, a missing
                    // COLUMNS node or a missing required column element throws out of this method;
                    // only failures in the copy loop are caught.
                    clsXML.clsLookUp.recCOLUMN_CONFIG arecColConfig = new clsXML.clsLookUp.recCOLUMN_CONFIG(psLkpID);
                    try
                    {
                        // Copies each parsed column into a new COLUMN_CONFIG field by field,
                        // keeping file order; three COLUMN_CONFIG elements give a list of three
                        // entries in the same order.
                        for (int i = 0; i < arecColConfig.COLUMN_CONFIG_DS.Count; i++)
                        {
                            COLUMN_CONFIG aColCon = new COLUMN_CONFIG();
                            aColCon.CONFIG_FIELD_NAME = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_FIELD_NAME;
                            aColCon.CONFIG_FIELD_NAME_ALIAS = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_FIELD_NAME_ALIAS;
                            aColCon.CONFIG_LANG_ID = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_LANG_ID;
                            aColCon.CONFIG_WIDTH = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_WIDTH;
                            aColCon.CONFIG_HEIGHT = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_HEIGHT;
                            aColCon.CONFIG_ISHIDDEN = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_ISHIDDEN;
                            aColCon.CONFIG_IS_PK = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_IS_PK;
                            aColCon.CONFIG_IS_SEARCHKEY = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_IS_SEARCHKEY;
                            aColCon.CONFIG_IS_ADVSEARCH = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_IS_ADVSEARCH;
                            aColCon.CONFIG_AS_LANG_ID = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_AS_LANG_ID;
                            aColCon.CONFIG_AS_DATATYPE = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_AS_DATATYPE;
                            rtnValue.Add(aColCon);
                        }
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// One lookup's container settings, filled entirely by the constructor. Label
                /// properties hold translated text from the shared LKP_CONTAINER_CONFIG node, the
                /// title holds translated text from the lookup's own node, and the TABLE properties
                /// hold raw text from the lookup's own node.
                /// </summary>
                public class CONTAINER_CONFIG
                {
                    /// <summary>
                    /// The constructor assigns all eighteen backing fields before it returns, so an
                    /// instance that was created has no null fields; any failure throws instead of
                    /// returning a half-filled object.
                    /// </summary>
                    private String m_CONFIG_TITLE_LANG_ID;
                    private String m_CONFIG_LBL_SEARCH_LANG_ID;
                    private String m_CONFIG_LBL_FILTER_LANG_ID;
                    private String m_CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID;
                    private String m_CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID;
                    private String m_CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID;
                    private String m_CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID;
                    private String m_CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID;
                    private String m_CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID;
                    private String m_CONFIG_CMD_LKP_RESET_LANG_ID;
                    private String m_CONFIG_MSG_ZRECORD1_LANG_ID;
                    private String m_CONFIG_MSG_ZRECORD2_LANG_ID;
                    private String m_CONFIG_TABLE_ID;
                    private String m_CONFIG_TABLE_CLASS;
                    private String m_CONFIG_TABLE_DATASOURCE;
                    private String m_CONFIG_TABLE_PK;
                    private String m_CONFIG_TABLE_SEARCH_KEY;
                    private String m_CONFIG_TABLE_ORDERBY;
                    /// <summary>
                    /// The setters are public, so values read from the file can be overwritten
                    /// after construction; nothing reloads them.
                    /// </summary>
                    public String CONFIG_TITLE_LANG_ID
                    {
                        get { return m_CONFIG_TITLE_LANG_ID; }
                        set { m_CONFIG_TITLE_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_SEARCH_LANG_ID
                    {
                        get { return m_CONFIG_LBL_SEARCH_LANG_ID; }
                        set { m_CONFIG_LBL_SEARCH_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_FILTER_LANG_ID
                    {
                        get { return m_CONFIG_LBL_FILTER_LANG_ID; }
                        set { m_CONFIG_LBL_FILTER_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID
                    {
                        get { return m_CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID; }
                        set { m_CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID
                    {
                        get { return m_CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID; }
                        set { m_CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID
                    {
                        get { return m_CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID; }
                        set { m_CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID
                    {
                        get { return m_CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID; }
                        set { m_CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID
                    {
                        get { return m_CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID; }
                        set { m_CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID
                    {
                        get { return m_CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID; }
                        set { m_CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID = value; }
                    }
                    /// <summary>
                    /// Filled from the default element named CONFIG_CMD_RESET_LANG_ID, not one
                    /// named after this property; the config file must use that element name.
                    /// </summary>
                    public String CONFIG_CMD_LKP_RESET_LANG_ID
                    {
                        get { return m_CONFIG_CMD_LKP_RESET_LANG_ID; }
                        set { m_CONFIG_CMD_LKP_RESET_LANG_ID = value; }
                    }
                    public String CONFIG_MSG_ZRECORD1_LANG_ID
                    {
                        get { return m_CONFIG_MSG_ZRECORD1_LANG_ID; }
                        set { m_CONFIG_MSG_ZRECORD1_LANG_ID = value; }
                    }
                    public String CONFIG_MSG_ZRECORD2_LANG_ID
                    {
                        get { return m_CONFIG_MSG_ZRECORD2_LANG_ID; }
                        set { m_CONFIG_MSG_ZRECORD2_LANG_ID = value; }
                    }
                    public String CONFIG_TABLE_ID
                    {
                        get { return m_CONFIG_TABLE_ID; }
                        set { m_CONFIG_TABLE_ID = value; }
                    }
                    public String CONFIG_TABLE_CLASS
                    {
                        get { return m_CONFIG_TABLE_CLASS; }
                        set { m_CONFIG_TABLE_CLASS = value; }
                    }
                    public String CONFIG_TABLE_DATASOURCE
                    {
                        get { return m_CONFIG_TABLE_DATASOURCE; }
                        set { m_CONFIG_TABLE_DATASOURCE = value; }
                    }
                    public String CONFIG_TABLE_PK
                    {
                        get { return m_CONFIG_TABLE_PK; }
                        set { m_CONFIG_TABLE_PK = value; }
                    }
                    public String CONFIG_TABLE_SEARCH_KEY
                    {
                        get { return m_CONFIG_TABLE_SEARCH_KEY; }
                        set { m_CONFIG_TABLE_SEARCH_KEY = value; }
                    }
                    /// <summary>
                    /// Required like the other table settings: the constructor throws if the
                    /// CONFIG_TABLE_ORDERBY element is absent or empty.
                    /// </summary>
                    public String CONFIG_TABLE_ORDERBY
                    {
                        get { return m_CONFIG_TABLE_ORDERBY; }
                        set { m_CONFIG_TABLE_ORDERBY = value; }
                    }

                    /// <summary>
                    /// Resolves root/psLkpID/CONTAINER/CONTAINER_CONFIG for this lookup and
                    /// root/LKP_CONTAINER_CONFIG for shared labels, then fills every property; if
                    /// psLkpID has no element the chain throws before any property is set.
                    /// </summary>
                    public CONTAINER_CONFIG(String psLkpID)
                    {
                        String vsError = "";
                        XmlDocument loXDocLKPXMLConf = new XmlDocument();
                        try
                        {
                            // Loaded per instance; two instances for the same ID read the file
                            // twice and reflect its contents at each read.
                            loXDocLKPXMLConf.Load(HttpContext.Current.Server.MapPath("~/App_Data/XML_LKP_CONF.xml"));
                            XmlNode loXEleLKPXMLConf = loXDocLKPXMLConf.DocumentElement.SelectSingleNode(psLkpID).SelectSingleNode("CONTAINER").SelectSingleNode("CONTAINER_CONFIG");
                            // Shared defaults apply to every lookup: all lookups get the same
                            // search, filter, paging, reset and zero-record labels, and only the
                            // title and table settings differ per ID. If this node is missing, the
                            // first label read below throws.
                            XmlNode loXEleLKPXMLConfDef = loXDocLKPXMLConf.DocumentElement.SelectSingleNode("LKP_CONTAINER_CONFIG");

                            // Each label ID is the first text node of its default element,
                            // translated through getLangByID; a missing translation yields lbl
                            // error text but does not stop construction, while a missing or empty
                            // element throws.
                            this.CONFIG_LBL_SEARCH_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_SEARCH_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_FILTER_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_FILTER_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_CMD_LKP_RESET_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_CMD_RESET_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_MSG_ZRECORD1_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_MSG_ZRECORD1_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_MSG_ZRECORD2_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_MSG_ZRECORD2_LANG_ID").ChildNodes[0].Value);

                            // The title is the only per-lookup value that is translated; the six
                            // table settings below are stored exactly as written.
                            this.CONFIG_TITLE_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConf.SelectSingleNode("CONFIG_TITLE_LANG_ID").ChildNodes[0].Value);
                            // Example: a lookup whose CONTAINER_CONFIG has CONFIG_TABLE_ID tblX,
                            // padded with spaces, keeps the spaces; unlike popLov's codes, nothing
                            // here is trimmed.
                            this.CONFIG_TABLE_ID = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_ID").ChildNodes[0].Value;
                            this.CONFIG_TABLE_CLASS = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_CLASS").ChildNodes[0].Value;
                            this.CONFIG_TABLE_DATASOURCE = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_DATASOURCE").ChildNodes[0].Value;
                            this.CONFIG_TABLE_PK = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_PK").ChildNodes[0].Value;
                            this.CONFIG_TABLE_SEARCH_KEY = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_SEARCH_KEY").ChildNodes[0].Value;
                            this.CONFIG_TABLE_ORDERBY = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_ORDERBY").ChildNodes[0].Value;
                        }
                        catch (Exception e)
                        {
                            vsError = e.Message;
                            // The bare throw passes the original exception on with its stack
                            // intact, so the caller sees the real cause; the string getters above
                            // catch it and return an empty string.
                            throw;
                        }
                        finally
                        {
                        }
                    }
                }

                /// <summary>
                /// A value type describing one column. Every field is a string exactly as stored in
                /// the file, width, height and flag fields included, so callers parse them;
                /// CONFIG_LANG_ID holds translated header text while CONFIG_AS_LANG_ID holds the
                /// raw ID.
                /// </summary>
                public struct COLUMN_CONFIG
                {
                    /// <summary>
                    /// Fields default to null; recCOLUMN_CONFIG leaves CONFIG_FIELD_NAME_ALIAS and
                    /// CONFIG_AS_DATATYPE null when their elements are empty and sets every other
                    /// field or throws.
                    /// </summary>
                    private String m_CONFIG_FIELD_NAME;
                    private String m_CONFIG_FIELD_NAME_ALIAS;
                    private String m_CONFIG_LANG_ID;
                    private String m_CONFIG_WIDTH;
                    private String m_CONFIG_HEIGHT;
                    private String m_CONFIG_ISHIDDEN;
                    private String m_CONFIG_IS_PK;
                    private String m_CONFIG_IS_SEARCHKEY;
                    private String m_CONFIG_IS_ADVSEARCH;
                    private String m_CONFIG_AS_LANG_ID;
                    private String m_CONFIG_AS_DATATYPE;

                    public String CONFIG_FIELD_NAME
                    {
                        get { return m_CONFIG_FIELD_NAME; }
                        set { m_CONFIG_FIELD_NAME = value; }
                    }
                    public String CONFIG_FIELD_NAME_ALIAS
                    {
                        get { return m_CONFIG_FIELD_NAME_ALIAS; }
                        set { m_CONFIG_FIELD_NAME_ALIAS = value; }
                    }
                    /// <summary>
                    /// Set by recCOLUMN_CONFIG to getLangByID's output: the header text in the
                    /// session language, or the lbl error text when no translation exists.
                    /// </summary>
                    public String CONFIG_LANG_ID
                    {
                        get { return m_CONFIG_LANG_ID; }
                        set { m_CONFIG_LANG_ID = value; }
                    }
                    public String CONFIG_WIDTH
                    {
                        get { return m_CONFIG_WIDTH; }
                        set { m_CONFIG_WIDTH = value; }
                    }
                    public String CONFIG_HEIGHT
                    {
                        get { return m_CONFIG_HEIGHT; }
                        set { m_CONFIG_HEIGHT = value; }
                    }
                    public String CONFIG_ISHIDDEN
                    {
                        get { return m_CONFIG_ISHIDDEN; }
                        set { m_CONFIG_ISHIDDEN = value; }
                    }
                    public String CONFIG_IS_PK
                    {
                        get { return m_CONFIG_IS_PK; }
                        set { m_CONFIG_IS_PK = value; }
                    }
                    public String CONFIG_IS_SEARCHKEY
                    {
                        get { return m_CONFIG_IS_SEARCHKEY; }
                        set { m_CONFIG_IS_SEARCHKEY = value; }
                    }
                    public String CONFIG_IS_ADVSEARCH
                    {
                        get { return m_CONFIG_IS_ADVSEARCH; }
                        set { m_CONFIG_IS_ADVSEARCH = value; }
                    }
                    /// <summary>
                    /// Unlike CONFIG_LANG_ID, this one is stored untranslated, as the raw text of
                    /// its element.
                    /// </summary>
                    public String CONFIG_AS_LANG_ID
                    {
                        get { return m_CONFIG_AS_LANG_ID; }
                        set { m_CONFIG_AS_LANG_ID = value; }
                    }
                    public String CONFIG_AS_DATATYPE
                    {
                        get { return m_CONFIG_AS_DATATYPE; }
                        set { m_CONFIG_AS_DATATYPE = value; }
                    }
                }

                /// <summary>
                /// Parses every COLUMN_CONFIG element under root/psLkpID/COLUMNS of
                /// XML_LKP_CONF.xml into COLUMN_CONFIG_DS, in document order.
                /// </summary>
                public class recCOLUMN_CONFIG
                {
                    /// <summary>
                    /// Initialized at declaration, so an ID whose COLUMNS node has no COLUMN_CONFIG
                    /// children gives an empty list rather than null.
                    /// </summary>
                    public List<COLUMN_CONFIG> COLUMN_CONFIG_DS = new List<COLUMN_CONFIG>();

                    public recCOLUMN_CONFIG(String psLkpID)
                    {
                        String vsError = "";
                        XmlDocument loXDocLKPXMLConf = new XmlDocument();
                        try
                        {
                            loXDocLKPXMLConf.Load(HttpContext.Current.Server.MapPath("~/App_Data/XML_LKP_CONF.xml"));
                            // A missing ID or COLUMNS element leaves a null here and the next call
                            // throws, which the catch rethrows.
                            System.Xml.XmlNode loXEleLKPXMLConf1 = loXDocLKPXMLConf.DocumentElement.SelectSingleNode(psLkpID).SelectSingleNode("COLUMNS");
                            System.Xml.XmlNodeList loXEleLKPXMLConf2 = loXEleLKPXMLConf1.SelectNodes("COLUMN_CONFIG");

                            for (int i = 0; i < loXEleLKPXMLConf2.Count; i++)
                            {
                                // A fresh struct per column, so optional fields left unset read as
                                // null instead of keeping a previous column's value.
                                COLUMN_CONFIG aco = new COLUMN_CONFIG();
                                aco.CONFIG_FIELD_NAME = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_FIELD_NAME").ChildNodes[0].Value;
                                // Optional element: it must exist, since HasChildNodes is called
                                // on it, but it may be empty. An empty CONFIG_FIELD_NAME_ALIAS
                                // element leaves the alias null, while a missing element throws.
                                if (loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_FIELD_NAME_ALIAS").HasChildNodes)
                                    aco.CONFIG_FIELD_NAME_ALIAS = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_FIELD_NAME_ALIAS").ChildNodes[0].Value;
                                // The header text is translated here, so each column adds one
                                // XML_LANG.xml load; five columns mean five extra loads per
                                // construction.
                                aco.CONFIG_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_LANG_ID").ChildNodes[0].Value);
                                // Width through CONFIG_AS_LANG_ID are required and non-empty: any
                                // absent or empty one throws and discards every column parsed so
                                // far.
                                aco.CONFIG_WIDTH = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_WIDTH").ChildNodes[0].Value;
                                aco.CONFIG_HEIGHT = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_HEIGHT").ChildNodes[0].Value;
                                aco.CONFIG_ISHIDDEN = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_ISHIDDEN").ChildNodes[0].Value;
                                aco.CONFIG_IS_PK = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_IS_PK").ChildNodes[0].Value;
                                aco.CONFIG_IS_SEARCHKEY = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_IS_SEARCHKEY").ChildNodes[0].Value;
                                aco.CONFIG_IS_ADVSEARCH = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_IS_ADVSEARCH").ChildNodes[0].Value;
                                aco.CONFIG_AS_LANG_ID = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_AS_LANG_ID").ChildNodes[0].Value;
                                // CONFIG_AS_DATATYPE follows the same optional pattern as the
                                // alias: present but empty leaves it null.
                                if (loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_AS_DATATYPE").HasChildNodes)
                                    aco.CONFIG_AS_DATATYPE = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_AS_DATATYPE").ChildNodes[0].Value;
                                // Adding a struct stores a copy of it, which is why every field is
                                // set before this line.
                                COLUMN_CONFIG_DS.Add(aco);
                            }
                        }
                        catch (Exception e)
                        {
                            vsError = e.Message;
                            // Rethrows unchanged; getLookUpColumnConfig calls this constructor
                            // outside its try, so the exception reaches its caller.
                            throw;
                        }
                        finally
                        {
                        }
                    }
                }

            }

            /// <summary>
            /// Mirror of clsLookUp for lists: the same getters and nested types, but reading
            /// XML_LST_CONF.xml with shared labels under LST_CONTAINER_CONFIG. Its COLUMN_CONFIG
            /// and CONTAINER_CONFIG are separate types from clsLookUp's, so values cannot be passed
            /// between the two without converting field by field.
            /// </summary>
            public class clsList
            {
                /// <summary>
                /// Translated title text for the list ID, or an empty string when the list
                /// configuration cannot be built.
                /// </summary>
                public static String getListTitleDesc(String psLstID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        // Each call reads XML_LST_CONF.xml once and XML_LANG.xml twelve times
                        // while building the container.
                        clsXML.clsList.CONTAINER_CONFIG aoLstXConfig = new clsXML.clsList.CONTAINER_CONFIG(psLstID);
                        rtnValue = aoLstXConfig.CONFIG_TITLE_LANG_ID;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Raw CONFIG_TABLE_ID text from the list's own container node, or an empty string
                /// on any read failure.
                /// </summary>
                public static String getListTableID(String psLstID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        clsXML.clsList.CONTAINER_CONFIG aoLstXConfig = new clsXML.clsList.CONTAINER_CONFIG(psLstID);
                        rtnValue = aoLstXConfig.CONFIG_TABLE_ID;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Untranslated CONFIG_TABLE_CLASS for the list; an empty string means the
                /// constructor threw, since an empty element also throws.
                /// </summary>
                public static String getListTableClass(String psLstID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        clsXML.clsList.CONTAINER_CONFIG aoLstXConfig = new clsXML.clsList.CONTAINER_CONFIG(psLstID);
                        rtnValue = aoLstXConfig.CONFIG_TABLE_CLASS;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Returns CONFIG_TABLE_DATASOURCE as written, without trimming or validation.
                /// </summary>
                public static String getListTableDataSource(String psLstID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        clsXML.clsList.CONTAINER_CONFIG aoLstXConfig = new clsXML.clsList.CONTAINER_CONFIG(psLstID);
                        rtnValue = aoLstXConfig.CONFIG_TABLE_DATASOURCE;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Primary key setting for the list, read exactly as stored; a failed read returns
                /// an empty string.
                /// </summary>
                public static String getListTablePK(String psLstID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        clsXML.clsList.CONTAINER_CONFIG aoLstXConfig = new clsXML.clsList.CONTAINER_CONFIG(psLstID);
                        rtnValue = aoLstXConfig.CONFIG_TABLE_PK;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Like the other getters, this rebuilds the whole container, translating all
                /// twelve labels, to return one raw value.
                /// </summary>
                public static String getListTableSearchKey(String psLstID)
                {
                    String vsError = "";
                    String rtnValue = "";
                    try
                    {
                        clsXML.clsList.CONTAINER_CONFIG aoLstXConfig = new clsXML.clsList.CONTAINER_CONFIG(psLstID);
                        rtnValue = aoLstXConfig.CONFIG_TABLE_SEARCH_KEY;
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                public static List<COLUMN_CONFIG> getListColumnConfig(String psLstID)
                {
                    String vsError = "";
                    List<COLUMN_CONFIG> rtnValue = new List<COLUMN_CONFIG>();
                    // As in the lookup version, construction sits outside the try, so
                    // configuration errors reach the caller while copy errors return the list
                    // built so far.
                    clsXML.clsList.recCOLUMN_CONFIG arecColConfig = new clsXML.clsList.recCOLUMN_CONFIG(psLstID);
                    try
                    {
                        // Copies each parsed column in file order into a new struct, keeping the
                        // alias and datatype null where the file left them empty.
                        for (int i = 0; i < arecColConfig.COLUMN_CONFIG_DS.Count; i++)
                        {
                            COLUMN_CONFIG aColCon = new COLUMN_CONFIG();
                            aColCon.CONFIG_FIELD_NAME = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_FIELD_NAME;
                            aColCon.CONFIG_FIELD_NAME_ALIAS = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_FIELD_NAME_ALIAS;
                            aColCon.CONFIG_LANG_ID = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_LANG_ID;
                            aColCon.CONFIG_WIDTH = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_WIDTH;
                            aColCon.CONFIG_HEIGHT = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_HEIGHT;
                            aColCon.CONFIG_ISHIDDEN = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_ISHIDDEN;
                            aColCon.CONFIG_IS_PK = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_IS_PK;
                            aColCon.CONFIG_IS_SEARCHKEY = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_IS_SEARCHKEY;
                            aColCon.CONFIG_IS_ADVSEARCH = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_IS_ADVSEARCH;
                            aColCon.CONFIG_AS_LANG_ID = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_AS_LANG_ID;
                            aColCon.CONFIG_AS_DATATYPE = arecColConfig.COLUMN_CONFIG_DS[i].CONFIG_AS_DATATYPE;
                            rtnValue.Add(aColCon);
                        }
                    }
                    catch (Exception e)
                    {
                        vsError = e.Message;
                    }
                    finally
                    {
                    }
                    return rtnValue;
                }

                /// <summary>
                /// Same shape and filling rules as the lookup container, but read from
                /// XML_LST_CONF.xml.
                /// </summary>
                public class CONTAINER_CONFIG
                {
                    private String m_CONFIG_TITLE_LANG_ID;
                    private String m_CONFIG_LBL_SEARCH_LANG_ID;
                    private String m_CONFIG_LBL_FILTER_LANG_ID;
                    private String m_CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID;
                    private String m_CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID;
                    private String m_CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID;
                    private String m_CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID;
                    private String m_CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID;
                    private String m_CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID;
                    /// <summary>
                    /// Backs the property named CONFIG_CMD_LKP_RESET_LANG_ID, so the list container
                    /// exposes the reset label under the same property name as the lookup
                    /// container.
                    /// </summary>
                    private String m_CONFIG_CMD_LST_RESET_LANG_ID;
                    private String m_CONFIG_MSG_ZRECORD1_LANG_ID;
                    private String m_CONFIG_MSG_ZRECORD2_LANG_ID;
                    private String m_CONFIG_TABLE_ID;
                    private String m_CONFIG_TABLE_CLASS;
                    private String m_CONFIG_TABLE_DATASOURCE;
                    private String m_CONFIG_TABLE_PK;
                    private String m_CONFIG_TABLE_SEARCH_KEY;
                    private String m_CONFIG_TABLE_ORDERBY;
                    public String CONFIG_TITLE_LANG_ID
                    {
                        get { return m_CONFIG_TITLE_LANG_ID; }
                        set { m_CONFIG_TITLE_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_SEARCH_LANG_ID
                    {
                        get { return m_CONFIG_LBL_SEARCH_LANG_ID; }
                        set { m_CONFIG_LBL_SEARCH_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_FILTER_LANG_ID
                    {
                        get { return m_CONFIG_LBL_FILTER_LANG_ID; }
                        set { m_CONFIG_LBL_FILTER_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID
                    {
                        get { return m_CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID; }
                        set { m_CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID
                    {
                        get { return m_CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID; }
                        set { m_CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID
                    {
                        get { return m_CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID; }
                        set { m_CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID
                    {
                        get { return m_CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID; }
                        set { m_CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID
                    {
                        get { return m_CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID; }
                        set { m_CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID = value; }
                    }
                    public String CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID
                    {
                        get { return m_CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID; }
                        set { m_CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID = value; }
                    }
                    public String CONFIG_CMD_LKP_RESET_LANG_ID
                    {
                        get { return m_CONFIG_CMD_LST_RESET_LANG_ID; }
                        set { m_CONFIG_CMD_LST_RESET_LANG_ID = value; }
                    }
                    public String CONFIG_MSG_ZRECORD1_LANG_ID
                    {
                        get { return m_CONFIG_MSG_ZRECORD1_LANG_ID; }
                        set { m_CONFIG_MSG_ZRECORD1_LANG_ID = value; }
                    }
                    public String CONFIG_MSG_ZRECORD2_LANG_ID
                    {
                        get { return m_CONFIG_MSG_ZRECORD2_LANG_ID; }
                        set { m_CONFIG_MSG_ZRECORD2_LANG_ID = value; }
                    }
                    public String CONFIG_TABLE_ID
                    {
                        get { return m_CONFIG_TABLE_ID; }
                        set { m_CONFIG_TABLE_ID = value; }
                    }
                    public String CONFIG_TABLE_CLASS
                    {
                        get { return m_CONFIG_TABLE_CLASS; }
                        set { m_CONFIG_TABLE_CLASS = value; }
                    }
                    public String CONFIG_TABLE_DATASOURCE
                    {
                        get { return m_CONFIG_TABLE_DATASOURCE; }
                        set { m_CONFIG_TABLE_DATASOURCE = value; }
                    }
                    public String CONFIG_TABLE_PK
                    {
                        get { return m_CONFIG_TABLE_PK; }
                        set { m_CONFIG_TABLE_PK = value; }
                    }
                    public String CONFIG_TABLE_SEARCH_KEY
                    {
                        get { return m_CONFIG_TABLE_SEARCH_KEY; }
                        set { m_CONFIG_TABLE_SEARCH_KEY = value; }
                    }
                    public String CONFIG_TABLE_ORDERBY
                    {
                        get { return m_CONFIG_TABLE_ORDERBY; }
                        set { m_CONFIG_TABLE_ORDERBY = value; }
                    }

                    /// <summary>
                    /// psLkpID receives the list ID that clsList's getters pass in; the node path
                    /// is root/ID/CONTAINER/CONTAINER_CONFIG in XML_LST_CONF.xml.
                    /// </summary>
                    public CONTAINER_CONFIG(String psLkpID)
                    {
                        String vsError = "";
                        XmlDocument loXDocLKPXMLConf = new XmlDocument();
                        try
                        {
                            loXDocLKPXMLConf.Load(HttpContext.Current.Server.MapPath("~/App_Data/XML_LST_CONF.xml"));
                            XmlNode loXEleLKPXMLConf = loXDocLKPXMLConf.DocumentElement.SelectSingleNode(psLkpID).SelectSingleNode("CONTAINER").SelectSingleNode("CONTAINER_CONFIG");
                            // List defaults come from LST_CONTAINER_CONFIG rather than the lookup
                            // file's LKP_CONTAINER_CONFIG, so lists and lookups can carry
                            // different shared labels.
                            XmlNode loXEleLKPXMLConfDef = loXDocLKPXMLConf.DocumentElement.SelectSingleNode("LST_CONTAINER_CONFIG");

                            this.CONFIG_LBL_SEARCH_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_SEARCH_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_FILTER_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_FILTER_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_FOOTER_PAGE_PFX_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_FOOTER_PAGE_MID1_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_FOOTER_PAGE_MID2_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_FOOTER_PAGE_SFX_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_HEADER_PAGE_PFX_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_LBL_HEADER_PAGE_SFX_LANG_ID").ChildNodes[0].Value);
                            // Read from a CONFIG_CMD_RESET_LANG_ID element, the same element name
                            // the lookup file uses for its reset label.
                            this.CONFIG_CMD_LKP_RESET_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_CMD_RESET_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_MSG_ZRECORD1_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_MSG_ZRECORD1_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_MSG_ZRECORD2_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConfDef.SelectSingleNode("CONFIG_MSG_ZRECORD2_LANG_ID").ChildNodes[0].Value);

                            // Only the title is translated from the list's own node; the table
                            // settings below are raw text.
                            this.CONFIG_TITLE_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConf.SelectSingleNode("CONFIG_TITLE_LANG_ID").ChildNodes[0].Value);
                            this.CONFIG_TABLE_ID = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_ID").ChildNodes[0].Value;
                            this.CONFIG_TABLE_CLASS = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_CLASS").ChildNodes[0].Value;
                            this.CONFIG_TABLE_DATASOURCE = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_DATASOURCE").ChildNodes[0].Value;
                            this.CONFIG_TABLE_PK = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_PK").ChildNodes[0].Value;
                            this.CONFIG_TABLE_SEARCH_KEY = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_SEARCH_KEY").ChildNodes[0].Value;
                            this.CONFIG_TABLE_ORDERBY = loXEleLKPXMLConf.SelectSingleNode("CONFIG_TABLE_ORDERBY").ChildNodes[0].Value;
                        }
                        catch (Exception e)
                        {
                            vsError = e.Message;
                            // Rethrows with the original stack; the string getters in clsList turn
                            // this into an empty result.
                            throw;
                        }
                        finally
                        {
                        }
                    }
                }

                /// <summary>
                /// Same fields and semantics as the lookup COLUMN_CONFIG: strings exactly as
                /// stored, header text translated, advanced-search ID raw.
                /// </summary>
                public struct COLUMN_CONFIG
                {
                    private String m_CONFIG_FIELD_NAME;
                    private String m_CONFIG_FIELD_NAME_ALIAS;
                    private String m_CONFIG_LANG_ID;
                    private String m_CONFIG_WIDTH;
                    private String m_CONFIG_HEIGHT;
                    private String m_CONFIG_ISHIDDEN;
                    private String m_CONFIG_IS_PK;
                    private String m_CONFIG_IS_SEARCHKEY;
                    private String m_CONFIG_IS_ADVSEARCH;
                    private String m_CONFIG_AS_LANG_ID;
                    private String m_CONFIG_AS_DATATYPE;

                    public String CONFIG_FIELD_NAME
                    {
                        get { return m_CONFIG_FIELD_NAME; }
                        set { m_CONFIG_FIELD_NAME = value; }
                    }
                    public String CONFIG_FIELD_NAME_ALIAS
                    {
                        get { return m_CONFIG_FIELD_NAME_ALIAS; }
                        set { m_CONFIG_FIELD_NAME_ALIAS = value; }
                    }
                    public String CONFIG_LANG_ID
                    {
                        get { return m_CONFIG_LANG_ID; }
                        set { m_CONFIG_LANG_ID = value; }
                    }
                    public String CONFIG_WIDTH
                    {
                        get { return m_CONFIG_WIDTH; }
                        set { m_CONFIG_WIDTH = value; }
                    }
                    public String CONFIG_HEIGHT
                    {
                        get { return m_CONFIG_HEIGHT; }
                        set { m_CONFIG_HEIGHT = value; }
                    }
                    public String CONFIG_ISHIDDEN
                    {
                        get { return m_CONFIG_ISHIDDEN; }
                        set { m_CONFIG_ISHIDDEN = value; }
                    }
                    public String CONFIG_IS_PK
                    {
                        get { return m_CONFIG_IS_PK; }
                        set { m_CONFIG_IS_PK = value; }
                    }
                    public String CONFIG_IS_SEARCHKEY
                    {
                        get { return m_CONFIG_IS_SEARCHKEY; }
                        set { m_CONFIG_IS_SEARCHKEY = value; }
                    }
                    public String CONFIG_IS_ADVSEARCH
                    {
                        get { return m_CONFIG_IS_ADVSEARCH; }
                        set { m_CONFIG_IS_ADVSEARCH = value; }
                    }
                    public String CONFIG_AS_LANG_ID
                    {
                        get { return m_CONFIG_AS_LANG_ID; }
                        set { m_CONFIG_AS_LANG_ID = value; }
                    }
                    public String CONFIG_AS_DATATYPE
                    {
                        get { return m_CONFIG_AS_DATATYPE; }
                        set { m_CONFIG_AS_DATATYPE = value; }
                    }
                }

                /// <summary>
                /// Parses root/ID/COLUMNS/COLUMN_CONFIG of XML_LST_CONF.xml into COLUMN_CONFIG_DS
                /// in document order.
                /// </summary>
                public class recCOLUMN_CONFIG
                {
                    public List<COLUMN_CONFIG> COLUMN_CONFIG_DS = new List<COLUMN_CONFIG>();

                    public recCOLUMN_CONFIG(String psLkpID)
                    {
                        String vsError = "";
                        XmlDocument loXDocLKPXMLConf = new XmlDocument();
                        try
                        {
                            loXDocLKPXMLConf.Load(HttpContext.Current.Server.MapPath("~/App_Data/XML_LST_CONF.xml"));
                            // A missing list ID or COLUMNS element yields null and the following
                            // SelectNodes call throws.
                            System.Xml.XmlNode loXEleLKPXMLConf1 = loXDocLKPXMLConf.DocumentElement.SelectSingleNode(psLkpID).SelectSingleNode("COLUMNS");
                            System.Xml.XmlNodeList loXEleLKPXMLConf2 = loXEleLKPXMLConf1.SelectNodes("COLUMN_CONFIG");

                            for (int i = 0; i < loXEleLKPXMLConf2.Count; i++)
                            {
                                COLUMN_CONFIG aco = new COLUMN_CONFIG();
                                aco.CONFIG_FIELD_NAME = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_FIELD_NAME").ChildNodes[0].Value;
                                // The alias element must be present but may be empty; empty leaves
                                // the field null.
                                if (loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_FIELD_NAME_ALIAS").HasChildNodes)
                                    aco.CONFIG_FIELD_NAME_ALIAS = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_FIELD_NAME_ALIAS").ChildNodes[0].Value;
                                // One XML_LANG.xml load per column for the header translation.
                                aco.CONFIG_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_LANG_ID").ChildNodes[0].Value);
                                aco.CONFIG_WIDTH = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_WIDTH").ChildNodes[0].Value;
                                aco.CONFIG_HEIGHT = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_HEIGHT").ChildNodes[0].Value;
                                aco.CONFIG_ISHIDDEN = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_ISHIDDEN").ChildNodes[0].Value;
                                aco.CONFIG_IS_PK = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_IS_PK").ChildNodes[0].Value;
                                aco.CONFIG_IS_SEARCHKEY = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_IS_SEARCHKEY").ChildNodes[0].Value;
                                aco.CONFIG_IS_ADVSEARCH = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_IS_ADVSEARCH").ChildNodes[0].Value;
                                aco.CONFIG_AS_LANG_ID = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_AS_LANG_ID").ChildNodes[0].Value;
                                // The datatype element follows the same rule: required to exist,
                                // optional to fill.
                                if (loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_AS_DATATYPE").HasChildNodes)
                                    aco.CONFIG_AS_DATATYPE = loXEleLKPXMLConf2[i].SelectSingleNode("CONFIG_AS_DATATYPE").ChildNodes[0].Value;
                                COLUMN_CONFIG_DS.Add(aco);
                            }
                        }
                        catch (Exception e)
                        {
                            vsError = e.Message;
                            // Rethrows; getListColumnConfig builds this outside its try, so the
                            // exception propagates.
                            throw;
                        }
                        finally
                        {
                        }
                    }
                }

            }

            /// <summary>
            /// Wraps one settings type read from XML_UNIQUE_XK_CONF.xml, holding five string fields
            /// per configuration ID.
            /// </summary>
            public class clsVldtnUniqueXK
            {
                public class CONTAINER_CONFIG
                {
                    /// <summary>
                    /// All five fields start null and keep that value unless a CONTAINER_CONFIG
                    /// entry sets them.
                    /// </summary>
                    private String m_CONFIG_TABLE_SELECT_FIELD_ID;
                    private String m_CONFIG_TABLE_SEARCH_FIELD_ID;
                    private String m_CONFIG_TABLE_FIELD_LANG_ID;
                    private String m_CONFIG_TABLE_DATASOURCE;
                    private String m_CONFIG_MSG_LANG_ID;

                    public String CONFIG_TABLE_SELECT_FIELD_ID
                    {
                        get { return m_CONFIG_TABLE_SELECT_FIELD_ID; }
                        set { m_CONFIG_TABLE_SELECT_FIELD_ID = value; }
                    }
                    public String CONFIG_TABLE_SEARCH_FIELD_ID
                    {
                        get { return m_CONFIG_TABLE_SEARCH_FIELD_ID; }
                        set { m_CONFIG_TABLE_SEARCH_FIELD_ID = value; }
                    }
                    public String CONFIG_TABLE_FIELD_LANG_ID
                    {
                        get { return m_CONFIG_TABLE_FIELD_LANG_ID; }
                        set { m_CONFIG_TABLE_FIELD_LANG_ID = value; }
                    }
                    public String CONFIG_TABLE_DATASOURCE
                    {
                        get { return m_CONFIG_TABLE_DATASOURCE; }
                        set { m_CONFIG_TABLE_DATASOURCE = value; }
                    }
                    public String CONFIG_MSG_LANG_ID
                    {
                        get { return m_CONFIG_MSG_LANG_ID; }
                        set { m_CONFIG_MSG_LANG_ID = value; }
                    }

                    /// <summary>
                    /// Reads root/psConfigID and walks its CONTAINER_CONFIG children, assigning the
                    /// five properties from each in turn.
                    /// </summary>
                    public CONTAINER_CONFIG(String psConfigID)
                    {
                        String vsError = "";
                        XmlDocument loXDocLKPXMLConf = new XmlDocument();
                        try
                        {
                            loXDocLKPXMLConf.Load(HttpContext.Current.Server.MapPath("~/App_Data/XML_UNIQUE_XK_CONF.xml"));
                            // A missing configuration ID leaves null here, and the SelectNodes
                            // call on the next line throws, which the catch rethrows.
                            XmlNode loXEleUniqueConfID = loXDocLKPXMLConf.DocumentElement.SelectSingleNode(psConfigID);
                            // Zero matching children is not an error: the loop does not run and
                            // all five properties stay null.
                            System.Xml.XmlNodeList loXEleLKPXMLConf = loXEleUniqueConfID.SelectNodes("CONTAINER_CONFIG");

                            // Every entry overwrites the same properties, so with several entries
                            // the required fields end up from the last one. Example: two entries
                            // whose second has an empty CONFIG_MSG_LANG_ID keep the first entry's
                            // message text and take everything else from the second.
                            for (int i = 0; i < loXEleLKPXMLConf.Count; i++)
                            {
                                // Select field, search field and data source are required in every
                                // entry: a missing or empty element throws.
                                this.CONFIG_TABLE_SELECT_FIELD_ID = loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_TABLE_SELECT_FIELD_ID").ChildNodes[0].Value;
                                this.CONFIG_TABLE_SEARCH_FIELD_ID = loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_TABLE_SEARCH_FIELD_ID").ChildNodes[0].Value;
                                // Field label is optional and translated; an element that is
                                // present but empty leaves the property unchanged, while a missing
                                // element throws.
                                if (loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_TABLE_FIELD_LANG_ID").HasChildNodes)
                                {
                                    this.CONFIG_TABLE_FIELD_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_TABLE_FIELD_LANG_ID").ChildNodes[0].Value);
                                }
                                this.CONFIG_TABLE_DATASOURCE = loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_TABLE_DATASOURCE").ChildNodes[0].Value;
                                // The message follows the same optional, translated pattern as the
                                // field label.
                                if (loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_MSG_LANG_ID").HasChildNodes)
                                {
                                    this.CONFIG_MSG_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_MSG_LANG_ID").ChildNodes[0].Value);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            vsError = e.Message;
                            // Rethrows with the original stack; this class has no wrapper that
                            // catches it.
                            throw;
                        }
                        finally
                        {
                        }
                    }
                }
            }

            /// <summary>
            /// Same settings shape and parsing as clsVldtnUniqueXK, read from
            /// XML_LKP_INLINE_CONF.xml instead.
            /// </summary>
            public class clsLookUpInline
            {
                public class CONTAINER_CONFIG
                {
                    private String m_CONFIG_TABLE_SELECT_FIELD_ID;
                    private String m_CONFIG_TABLE_SEARCH_FIELD_ID;
                    private String m_CONFIG_TABLE_FIELD_LANG_ID;
                    private String m_CONFIG_TABLE_DATASOURCE;
                    private String m_CONFIG_MSG_LANG_ID;

                    public String CONFIG_TABLE_SELECT_FIELD_ID
                    {
                        get { return m_CONFIG_TABLE_SELECT_FIELD_ID; }
                        set { m_CONFIG_TABLE_SELECT_FIELD_ID = value; }
                    }
                    public String CONFIG_TABLE_SEARCH_FIELD_ID
                    {
                        get { return m_CONFIG_TABLE_SEARCH_FIELD_ID; }
                        set { m_CONFIG_TABLE_SEARCH_FIELD_ID = value; }
                    }
                    public String CONFIG_TABLE_FIELD_LANG_ID
                    {
                        get { return m_CONFIG_TABLE_FIELD_LANG_ID; }
                        set { m_CONFIG_TABLE_FIELD_LANG_ID = value; }
                    }
                    public String CONFIG_TABLE_DATASOURCE
                    {
                        get { return m_CONFIG_TABLE_DATASOURCE; }
                        set { m_CONFIG_TABLE_DATASOURCE = value; }
                    }
                    public String CONFIG_MSG_LANG_ID
                    {
                        get { return m_CONFIG_MSG_LANG_ID; }
                        set { m_CONFIG_MSG_LANG_ID = value; }
                    }

                    /// <summary>
                    /// Reads root/psConfigID of the inline file and fills the five properties from
                    /// each CONTAINER_CONFIG child in turn.
                    /// </summary>
                    public CONTAINER_CONFIG(String psConfigID)
                    {
                        String vsError = "";
                        XmlDocument loXDocLKPXMLConf = new XmlDocument();
                        try
                        {
                            loXDocLKPXMLConf.Load(HttpContext.Current.Server.MapPath("~/App_Data/XML_LKP_INLINE_CONF.xml"));
                            // A configuration ID with no element leaves null here, and the next
                            // line throws.
                            XmlNode loXEleUniqueConfID = loXDocLKPXMLConf.DocumentElement.SelectSingleNode(psConfigID);
                            System.Xml.XmlNodeList loXEleLKPXMLConf = loXEleUniqueConfID.SelectNodes("CONTAINER_CONFIG");

                            // With several entries the last one wins for required fields; with
                            // none, every property stays null and no exception is raised.
                            for (int i = 0; i < loXEleLKPXMLConf.Count; i++)
                            {
                                this.CONFIG_TABLE_SELECT_FIELD_ID = loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_TABLE_SELECT_FIELD_ID").ChildNodes[0].Value;
                                this.CONFIG_TABLE_SEARCH_FIELD_ID = loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_TABLE_SEARCH_FIELD_ID").ChildNodes[0].Value;
                                // An empty label element keeps the property as it was; only a
                                // non-empty one is translated through getLangByID.
                                if (loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_TABLE_FIELD_LANG_ID").HasChildNodes)
                                {
                                    this.CONFIG_TABLE_FIELD_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_TABLE_FIELD_LANG_ID").ChildNodes[0].Value);
                                }
                                // Data source is required and stored raw, untrimmed and
                                // untranslated.
                                this.CONFIG_TABLE_DATASOURCE = loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_TABLE_DATASOURCE").ChildNodes[0].Value;
                                if (loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_MSG_LANG_ID").HasChildNodes)
                                {
                                    this.CONFIG_MSG_LANG_ID = clsXML.clsLanguage.getLangByID(loXEleLKPXMLConf[i].SelectSingleNode("CONFIG_MSG_LANG_ID").ChildNodes[0].Value);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            vsError = e.Message;
                            // The exception is passed on unchanged to whoever constructed this
                            // object.
                            throw;
                        }
                        finally
                        {
                        }
                    }
                }
            }

        }
    }
}
