/*
 * Recomputes the model's stored indices after records have been flagged unused, without moving any
 * record. CrunchIndizes first spreads the unused flag from dropped microbes (objM) to their objED,
 * objCD, objGD and objSD records. It then rebuilds the pData and tData flags from the element and
 * strip records still in use. Next it lowers each stored reference by the number of unused entries
 * at or below it, and finally cuts trailing unused entries off each table's last counter. Loops
 * start at 1, a reference of 0 means none, and countUnused is called through slot 0 of a table.
 * FlushAllCopies calls FlushCopy on slot 0 of six tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sonar
{
    /// <summary>
    /// The class provides access to the offered data structures.
    /// </summary>
    public partial class Model : Form
    {

        /// <summary>
        /// Glättung der Liste der Objekte in der Microbe-Verwaltungsliste.
        /// Begonnen wird beim letzten Microbe bzw. beim letzten Objekt in 
        /// den anderen Elementtabellen.
        /// Anschließend erfolgt ein Update von Referenz-Inices aller 
        /// anderen Objekte auf andere Regeln, Kontoure usw. 
        /// </summary>
        void CrunchIndizes()
        {
            // cs_Idx and cs_Len are reused as start index and length for whichever table the
            // current block walks; i0 holds the reference being remapped and k a length or grid
            // index.
            int i, j, k, i0, i_pData, i_tData, cs_Idx, cs_Len, objInc;
            // One scratch ext3D through which each pData and tData record is rewritten with its x,
            // y and z and a new inUse flag.
            ext3D sTemp = new ext3D();
            int[] objCnt;
//
// Vorbereitung: Erstelle ein Array zur Aufnahme des Offsets
// bei Objektnummern zur Berechnung der neuen Objektnummern
//
            objCnt = new int[(lastMicrobe + 1)];
            objInc = 0;
            for (i = 1; i <= lastMicrobe; ++i)
            {
                if (!objM[i].inUse)
                    ++objInc;
                objCnt[i] = objInc;
            }
//
// Aufräumen in der Datenstruktur:
// Inaktivierung unbenutzter p- und t-Data-Records
// Zuerst: Markiere alle Records als unbenutzt
//
            for (i = 1; i <= last_pData; ++i)
            {
                // Every pData record starts out unused; only the later pass over objED records
                // still in use marks a record back, so coordinates nobody references stay unused.
                sTemp.x = pData[i].x;
                sTemp.y = pData[i].y;
                sTemp.z = pData[i].z;
                sTemp.inUse = false;
                pData[i] = sTemp;
            }
            for (i = 1; i <= last_tData; ++i)
            {
                // Same reset for tData, which is re-marked later from the objSD records still in
                // use.
                sTemp.x = tData[i].x;
                sTemp.y = tData[i].y;
                sTemp.z = tData[i].z;
                sTemp.inUse = false;
                tData[i] = sTemp;
            }
            for (i = 1; i <= lastMicrobe; ++i)
                if (!objM[i].inUse)
                {
                    // A dropped microbe's cross section is the contiguous objED range starting at
                    // crossSectionIdx with sectionLength entries; both must be positive or nothing
                    // is cleared.
                    cs_Idx = objM[i].primData.crossSectionIdx;
                    cs_Len = objM[i].primData.sectionLength;
                    if ((cs_Idx > 0) & (cs_Len > 0))
                        for (j = cs_Idx; j < (cs_Idx + cs_Len); ++j)
                            objED[j].inUse = false;
                }
//
// Entferne Vererbungselement beim Löschen -neue Methode-
//
            for (i = 1; i <= lastMicrobe; ++i)
                if (!objM[i].inUse)
                {
                    // The single objED record at elemDataIdx is cleared as well; 0 means the
                    // microbe has none.
                    cs_Idx = objM[i].elemDataIdx;
                    if (cs_Idx > 0)
                        objED[cs_Idx].inUse = false;
                }
//
// Zuerst den zugehörigen elementData-Record löschen
//
            for (i = 1; i <= lastobjCD; ++i)
                if (!objCD[i].inUse)
                {
                    // For an unused contour with cLength > 0, follow the objED chain through
                    // nextElemIdx until it reaches 0 or passes lastobjED. Only CONTOURDATA records
                    // are cleared, but the walk also continues through records of other uses.
                    cs_Idx = objCD[i].elemDataIdx;
                    cs_Len = objCD[i].cLength;
                    if (cs_Len > 0)
                        while ((cs_Idx > 0) & (cs_Idx <= lastobjED))
                        {
                            if (objED[cs_Idx].elemUse == elementUse.CONTOURDATA)
                                objED[cs_Idx].inUse = false;
                            cs_Idx = objED[cs_Idx].nextElemIdx;
                        }
                    // The polygon chain is walked independently of cLength and ends only when
                    // nextElemIdx reaches 0.
                    cs_Idx = objCD[i].polygonDataIdx;
                    while (cs_Idx > 0)
                    {
                        if (objED[cs_Idx].elemUse == elementUse.CONTOURDATA)
                            objED[cs_Idx].inUse = false;
                        cs_Idx = objED[cs_Idx].nextElemIdx;
                    }
                }
//
// Jetzt den zugehörigen contourData-Record
//
            for (i = 1; i <= lastMicrobe; ++i)
                if (!objM[i].inUse)
                {
                    // A dropped microbe's contours are the objCD range starting at contourDataIdx
                    // with nContours entries. This must happen before the stripData step, which
                    // reads these flags.
                    cs_Idx = objM[i].primData.contourDataIdx;
                    cs_Len = objM[i].primData.nContours;
                    if ((cs_Idx > 0) & (cs_Len > 0))
                        for (j = cs_Idx; j < (cs_Idx + cs_Len); ++j)
                            objCD[j].inUse = false;
                }
//
// Gleiches für den Grid-Data record
//
            for (i = 1; i <= lastMicrobe; ++i)
                if (!objM[i].inUse)
                {
                    // k is the microbe's single grid record; 0 means none.
                    k = objM[i].gridDataIdx;
                    if (k > 0)
                        objGD[k].inUse = false;
                }
//
// Entferne jetzt auch die zugehörigen stripData records
//
            for (i = 1; i <= lastobjCD; ++i)
                if (!objCD[i].inUse)
                {
                    // Strip records of each unused contour, including those flagged in the step
                    // above, form an objSD range of cLength entries from stripDataIdx.
                    cs_Idx = objCD[i].stripDataIdx;
                    cs_Len = objCD[i].cLength;
                    if ((cs_Idx > 0) & (cs_Len > 0))
                        for (j = cs_Idx; j < (cs_Idx + cs_Len); ++j)
                            objSD[j].inUse = false;
                }
//
// Entferne nicht benutzte pData-records aus den zu Elementdaten gehörigen Records
//
            for (i = 1; i <= lastobjED; ++i)
                if (objED[i].inUse)
                {
                    // Mark back in use every pData record inside the range of an objED record
                    // still in use: pDataIdx 10 with elemLength 3 marks 10, 11 and 12. A record
                    // shared by several elements simply stays marked. This must run after all
                    // objED flags are final.
                    i_pData = objED[i].pDataIdx;
                    k = objED[i].elemLength;
                    for (j = i_pData; j < (i_pData + k); ++j)
                    {
                        sTemp.x = pData[j].x;
                        sTemp.y = pData[j].y;
                        sTemp.z = pData[j].z;
                        sTemp.inUse = true;
                        pData[j] = sTemp;
                    }
                }
//
// Entferne nicht benutzte tData-records aus den zu stripElementdaten gehörigen Records
//
            for (i = 1; i <= lastobjSD; ++i)
                if (objSD[i].inUse)
                {
                    // Same re-marking for tData, using the tDataIdx and stripLength of each objSD
                    // record still in use.
                    i_tData = objSD[i].tDataIdx;
                    k = objSD[i].stripLength;
                    for (j = i_tData; j < (i_tData + k); ++j)
                    {
                        sTemp.x = tData[j].x;
                        sTemp.y = tData[j].y;
                        sTemp.z = tData[j].z;
                        sTemp.inUse = true;
                        tData[j] = sTemp;
                    }
                }
//
// Mittels der Liste der objCounter die Indices der einzelen Objekte aktualisieren
//
            for (i = 1; i <= lastMicrobe; ++i)
                if (objM[i].inUse)
                {
                    // Microbe references are shifted by objCnt of their target. With 2 and 4
                    // unused (objCnt 0,1,1,2,2), a reference to 5 becomes 5 - 2 = 3 and a
                    // reference to 3 becomes 2, matching the survivors 1, 3, 5. A target above the
                    // old lastMicrobe would fall outside objCnt and throw.
                    i0 = objM[i].nextObjIdx;
                    if (i0 > 0)
                        objM[i].nextObjIdx = (objM[i].nextObjIdx - objCnt[i0]);
                    i0 = objM[i].prevObjIdx;
                    if (i0 > 0)
                        objM[i].prevObjIdx = (objM[i].prevObjIdx - objCnt[i0]);
                    i0 = objM[i].nextObjNr;
                    if (i0 > 0)
                        objM[i].nextObjNr = (objM[i].nextObjNr - objCnt[i0]);
                    i0 = objM[i].prevObjNr;
                    if (i0 > 0)
                        objM[i].prevObjNr = (objM[i].prevObjNr - objCnt[i0]);
                    // References into other tables are reduced by what countUnused(1, i0) returns
                    // for that table, called through its slot 0; primDataIdx is shifted against
                    // objED like crossSectionIdx.
                    i0 = objM[i].primData.crossSectionIdx;
                    if (i0 > 0)
                        objM[i].primData.crossSectionIdx = (objM[i].primData.crossSectionIdx - objED[0].countUnused(1, i0));
                    i0 = objM[i].primDataIdx;
                    if (i0 > 0)
                        objM[i].primDataIdx = (objM[i].primDataIdx - objED[0].countUnused(1, i0));
                    // contourDataIdx is shifted against objCD, elemDataIdx against objED and
                    // gridDataIdx against objGD.
                    i0 = objM[i].primData.contourDataIdx;
                    if (i0 > 0)
                        objM[i].primData.contourDataIdx = (objM[i].primData.contourDataIdx - objCD[0].countUnused(1, i0));
                    i0 = objM[i].elemDataIdx;
                    if (i0 > 0)
                        objM[i].elemDataIdx = (objM[i].elemDataIdx - objED[0].countUnused(1, i0));
                    i0 = objM[i].gridDataIdx;
                    if (i0 > 0)
                        objM[i].gridDataIdx = (objM[i].gridDataIdx - objGD[0].countUnused(1, i0));
                }
            for (i = 1; i <= lastobjED; ++i)
            {
                // Unlike the microbe loop, this pass and the following link passes rewrite unused
                // records too.
                i0 = objED[i].nextElemIdx;
                if (i0 > 0)
                    objED[i].nextElemIdx = (objED[i].nextElemIdx - objED[0].countUnused(1, i0));
                i0 = objED[i].prevElemIdx;
                if (i0 > 0)
                    objED[i].prevElemIdx = (objED[i].prevElemIdx - objED[0].countUnused(1, i0));
            }
            for (i = 1; i <= lastobjCD; ++i)
            {
                // Contour neighbours shift within objCD; the element and polygon chain heads shift
                // against objED and stripDataIdx against objSD.
                i0 = objCD[i].nextContour;
                if (i0 > 0)
                    objCD[i].nextContour = (objCD[i].nextContour - objCD[0].countUnused(1, i0));
                i0 = objCD[i].prevContour;
                if (i0 > 0)
                    objCD[i].prevContour = (objCD[i].prevContour - objCD[0].countUnused(1, i0));
                i0 = objCD[i].elemDataIdx;
                if (i0 > 0)
                    objCD[i].elemDataIdx = (objCD[i].elemDataIdx - objED[0].countUnused(1, i0));
                i0 = objCD[i].polygonDataIdx;
                if (i0 > 0)
                    objCD[i].polygonDataIdx = (objCD[i].polygonDataIdx - objED[0].countUnused(1, i0));
                i0 = objCD[i].stripDataIdx;
                if (i0 > 0)
                    objCD[i].stripDataIdx = (objCD[i].stripDataIdx - objSD[0].countUnused(1, i0));
            }
            for (i = 1; i <= lastobjSD; ++i)
            {
                // Strip neighbours shift within objSD.
                i0 = objSD[i].nextStripIdx;
                if (i0 > 0)
                    objSD[i].nextStripIdx = (objSD[i].nextStripIdx - objSD[0].countUnused(1, i0));
                i0 = objSD[i].prevStripIdx;
                if (i0 > 0)
                    objSD[i].prevStripIdx = (objSD[i].prevStripIdx - objSD[0].countUnused(1, i0));
            }
            for (i = 1; i <= lastobjSD; ++i)
            {
                // countUnused_tData reads the tData flags, so it depends on the tData re-marking
                // pass having finished.
                i0 = objSD[i].tDataIdx;
                if (i0 > 0)
                    objSD[i].tDataIdx = (objSD[i].tDataIdx - countUnused_tData(1, i0));
            }
            for (i = 1; i <= lastobjED; ++i)
            {
                // Likewise pDataIdx depends on the rebuilt pData flags.
                i0 = objED[i].pDataIdx;
                if (i0 > 0)
                    objED[i].pDataIdx = (objED[i].pDataIdx - countUnused_pData(1, i0));
            }
            for (i = 1; i <= lastiActRule; ++i)
            {
                // Both object references of each iActRule entry are microbe numbers and shift
                // through objCnt.
                i0 = iActRule[i].obj1;
                if (i0 > 0)
                    iActRule[i].obj1 = (iActRule[i].obj1 - objCnt[i0]);
                i0 = iActRule[i].obj2;
                if (i0 > 0)
                    iActRule[i].obj2 = (iActRule[i].obj2 - objCnt[i0]);
            }
            for (i = 1; i <= lastiActRuleGrp; ++i)
            {
                // iActRuleGrp holds four microbe references, each shifted through objCnt.
                i0 = iActRuleGrp[i].refObj1;
                if (i0 > 0)
                    iActRuleGrp[i].refObj1 = (iActRuleGrp[i].refObj1 - objCnt[i0]);
                i0 = iActRuleGrp[i].refObj2;
                if (i0 > 0)
                    iActRuleGrp[i].refObj2 = (iActRuleGrp[i].refObj2 - objCnt[i0]);
                i0 = iActRuleGrp[i].obj1;
                if (i0 > 0)
                    iActRuleGrp[i].obj1 = (iActRuleGrp[i].obj1 - objCnt[i0]);
                i0 = iActRuleGrp[i].obj2;
                if (i0 > 0)
                    iActRuleGrp[i].obj2 = (iActRuleGrp[i].obj2 - objCnt[i0]);
            }
            for (i = 1; i <= lastFrictRule; ++i)
            {
                // frictRule object references shift the same way.
                i0 = frictRule[i].obj1;
                if (i0 > 0)
                    frictRule[i].obj1 = (frictRule[i].obj1 - objCnt[i0]);
                i0 = frictRule[i].obj2;
                if (i0 > 0)
                    frictRule[i].obj2 = (frictRule[i].obj2 - objCnt[i0]);
            }
            if (lastCtrlSysFormula > 0)
                for (i = 1; i <= lastCtrlSysFormula; ++i)
                    if (ctrlSysPtr[i].inUse)
                    {
                        // Only entries with inUse set are updated: the three input objects and the
                        // output object.
                        i0 = ctrlSysPtr[i].Input_objNr[0];
                        if (i0 > 0)
                            ctrlSysPtr[i].Input_objNr[0] = (ctrlSysPtr[i].Input_objNr[0] - objCnt[i0]);
                        i0 = ctrlSysPtr[i].Input_objNr[1];
                        if (i0 > 0)
                            ctrlSysPtr[i].Input_objNr[1] = (ctrlSysPtr[i].Input_objNr[1] - objCnt[i0]);
                        i0 = ctrlSysPtr[i].Input_objNr[2];
                        if (i0 > 0)
                            ctrlSysPtr[i].Input_objNr[2] = (ctrlSysPtr[i].Input_objNr[2] - objCnt[i0]);
                        i0 = ctrlSysPtr[i].Output_objNr;
                        if (i0 > 0)
                            ctrlSysPtr[i].Output_objNr = (ctrlSysPtr[i].Output_objNr - objCnt[i0]);
                    }
            if (lastCtrlSystem_Auto > 0)
                for (i = 1; i <= lastCtrlSystem_Auto; ++i)
                    if (ctrlSytem_auto[i].inUse)
                    {
                        // Receiver and sender of ctrlSytem_auto entries with inUse set are microbe
                        // numbers.
                        i0 = ctrlSytem_auto[i].receiver_ObjNr;
                        if (i0 > 0)
                            ctrlSytem_auto[i].receiver_ObjNr = (ctrlSytem_auto[i].receiver_ObjNr - objCnt[i0]);
                        i0 = ctrlSytem_auto[i].sender_ObjNr;
                        if (i0 > 0)
                            ctrlSytem_auto[i].sender_ObjNr = (ctrlSytem_auto[i].sender_ObjNr - objCnt[i0]);
                    }
            if (lastCtrlSystem_ConMov > 0)
                for (i = 1; i <= lastCtrlSystem_ConMov; ++i)
                    if (ctrlSystem_ConMovPtr[i].inUse)
                    {
                        // ctrlSystem_ConMovPtr entries with inUse set carry one microbe number.
                        i0 = ctrlSystem_ConMovPtr[i].objNr;
                        if (i0 > 0)
                            ctrlSystem_ConMovPtr[i].objNr = (ctrlSystem_ConMovPtr[i].objNr - objCnt[i0]);
                    }
            for (i = 1; i <= lastLink; ++i)
            {
                // The endpoint's class selects the table: OBJECT shifts through objCnt, and
                // FIXPOINT subtracts objF[i0].countUnused(1, i0), called on entry i0 rather than
                // slot 0. An endpoint of any other class keeps its number.
                i0 = objK[i].obj1;
                if (i0 > 0)
                {
                    if (objK[i].class1 == objectClass.OBJECT)
                        objK[i].obj1 = (objK[i].obj1 - objCnt[i0]);
                    else if (objK[i].class1 == objectClass.FIXPOINT)
                        objK[i].obj1 = (objK[i].obj1 - objF[i0].countUnused(1, i0));
                }
                i0 = objK[i].obj2;
                if (i0 > 0)
                {
                    if (objK[i].class2 == objectClass.OBJECT)
                        objK[i].obj2 = (objK[i].obj2 - objCnt[i0]);
                    else if (objK[i].class2 == objectClass.FIXPOINT)
                        objK[i].obj2 = (objK[i].obj2 - objF[i0].countUnused(1, i0));
                }
            }
            for (i = 1; i <= lastobjGD; ++i)
            {
                // Grid neighbours shift within objGD.
                i0 = objGD[i].nextGridIdx;
                if (i0 > 0)
                    objGD[i].nextGridIdx = (objGD[i].nextGridIdx - objGD[0].countUnused(1, i0));
                i0 = objGD[i].prevGridIdx;
                if (i0 > 0)
                    objGD[i].prevGridIdx = (objGD[i].prevGridIdx - objGD[0].countUnused(1, i0));
            }
            for (i = 1; i <= lastPointCurve; ++i)
            {
                // Both point curve tables refer to microbes through refObj.
                i0 = ptCurve[i].refObj;
                if (i0 > 0)
                    ptCurve[i].refObj = (ptCurve[i].refObj - objCnt[i0]);
            }
            for (i = 1; i <= lastPointCurveExt; ++i)
            {
                i0 = ptCurveExt[i].refObj;
                if (i0 > 0)
                    ptCurveExt[i].refObj = (ptCurveExt[i].refObj - objCnt[i0]);
            }
            for (i = 1; i <= lastActuator; ++i)
                if (actrPtr[i].inUse)
                {
                    // bObj is a microbe number; kIndex_1 and kIndex_2 are link indices shifted
                    // against objK.
                    i0 = actrPtr[i].bObj;
                    if (i0 > 0)
                        actrPtr[i].bObj = (actrPtr[i].bObj - objCnt[i0]);
                    i0 = actrPtr[i].kIndex_1;
                    if (i0 > 0)
                        actrPtr[i].kIndex_1 = (actrPtr[i].kIndex_1 - objK[0].countUnused(1, i0));
                    i0 = actrPtr[i].kIndex_2;
                    if (i0 > 0)
                        actrPtr[i].kIndex_2 = (actrPtr[i].kIndex_2 - objK[0].countUnused(1, i0));
                }
            for (i = 1; i <= lastDamper; ++i)
                if (dampPtr[i].inUse)
                {
                    // Dampers shift their microbe bObj through objCnt and their link kIndex
                    // against objK.
                    i0 = dampPtr[i].bObj;
                    if (i0 > 0)
                        dampPtr[i].bObj = (dampPtr[i].bObj - objCnt[i0]);
                    i0 = dampPtr[i].kIndex;
                    if (i0 > 0)
                        dampPtr[i].kIndex = (dampPtr[i].kIndex - objK[0].countUnused(1, i0));
                }
            if (lastGraphic > 0)
                for (i = 1; i <= lastGraphic; ++i)
                {
                    // Graph axes of type 1, 2, 4 and 5 refer to microbes, links, actuators and
                    // dampers respectively. The number is first clamped to that table's last
                    // counter, which for microbes is still the value from before trimming, and
                    // then shifted. Example: xType 1, xNr 9, lastMicrobe 7 gives 7; if
                    // countUnused(1, 7) returns 2, the axis ends at 5. Other types are left
                    // unchanged.
                    if ((gParam[i].xType == 1) & (gParam[i].xNr > lastMicrobe))
                        gParam[i].xNr = lastMicrobe;
                    if ((gParam[i].yType == 1) & (gParam[i].yNr > lastMicrobe))
                        gParam[i].yNr = lastMicrobe;
                    if ((gParam[i].xType == 2) & (gParam[i].xNr > lastLink))
                        gParam[i].xNr = lastLink;
                    if ((gParam[i].yType == 2) & (gParam[i].yNr > lastLink))
                        gParam[i].yNr = lastLink;
                    if ((gParam[i].xType == 4) & (gParam[i].xNr > lastActuator))
                        gParam[i].xNr = lastActuator;
                    if ((gParam[i].yType == 4) & (gParam[i].yNr > lastActuator))
                        gParam[i].yNr = lastActuator;
                    if ((gParam[i].xType == 5) & (gParam[i].xNr > lastDamper))
                        gParam[i].xNr = lastDamper;
                    if ((gParam[i].yType == 5) & (gParam[i].yNr > lastDamper))
                        gParam[i].yNr = lastDamper;
                    // The microbe shift here goes through objM[0].countUnused, not objCnt.
                    if (gParam[i].xType == 1)
                        gParam[i].xNr = (gParam[i].xNr - objM[0].countUnused(1, gParam[i].xNr));
                    if (gParam[i].yType == 1)
                        gParam[i].yNr = (gParam[i].yNr - objM[0].countUnused(1, gParam[i].yNr));
                    if (gParam[i].xType == 2)
                        gParam[i].xNr = (gParam[i].xNr - objK[0].countUnused(1, gParam[i].xNr));
                    if (gParam[i].yType == 2)
                        gParam[i].yNr = (gParam[i].yNr - objK[0].countUnused(1, gParam[i].yNr));
                    if (gParam[i].xType == 4)
                        gParam[i].xNr = (gParam[i].xNr - actrPtr[0].countUnused(1, gParam[i].xNr));
                    if (gParam[i].yType == 4)
                        gParam[i].yNr = (gParam[i].yNr - actrPtr[0].countUnused(1, gParam[i].yNr));
                    if (gParam[i].xType == 5)
                        gParam[i].xNr = (gParam[i].xNr - dampPtr[0].countUnused(1, gParam[i].xNr));
                    if (gParam[i].yType == 5)
                        gParam[i].yNr = (gParam[i].yNr - dampPtr[0].countUnused(1, gParam[i].yNr));
                }
            // Only the tail is trimmed: each counter drops while its last entry is unused. With
            // lastMicrobe 6, entries 5 and 6 unused and 4 in use, it becomes 4; it reaches 0 when
            // every entry is unused. Gaps between used entries stay. This comes last because the
            // steps above rely on the old counters.
            while ((lastMicrobe > 0) && (!objM[lastMicrobe].inUse))
                --lastMicrobe;
            while ((lastobjED > 0) && (!objED[lastobjED].inUse))
                --lastobjED;
            while ((lastobjCD > 0) && (!objCD[lastobjCD].inUse))
                --lastobjCD;
            while ((lastobjSD > 0) && (!objSD[lastobjSD].inUse))
                --lastobjSD;
            while ((last_pData > 0) && (!pData[last_pData].inUse))
                --last_pData;
            while ((last_tData > 0) && (!tData[last_tData].inUse))
                --last_tData;
            while ((lastobjGD > 0) && (!objGD[lastobjGD].inUse))
                --lastobjGD;
            return;
        }

        /// <summary>
        /// Update der copy-Tabellen
        /// Erforderlich beim Löschen einzelner Objekte und beim Laden einer neuen smb-Date.
        /// </summary>
        public static void FlushAllCopies()
        {
            // FlushCopy is called on slot 0 of objM, objK, iActRule, groupProp, actrPtr and
            // dampPtr, in that order.
            objM[0].FlushCopy();
            objK[0].FlushCopy();
            iActRule[0].FlushCopy();
            groupProp[0].FlushCopy();
            actrPtr[0].FlushCopy();
            dampPtr[0].FlushCopy();
            return;
        }

    }
}
