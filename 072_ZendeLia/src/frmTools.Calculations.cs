/*
 * Recomputes the output boxes of the tool page picked in the tree, and lets the form add or remove
 * its status-bar entry. Recalc reads the selected node's Name and runs only the matching case.
 * Most cases parse input text into TypedData, build a formula string and evaluate it with
 * dataFormula.GetValue. The rest compute results directly with TypedData arithmetic. Each case
 * writes only the result boxes of its own page.
 */
using System;

using System.Windows.Forms;


namespace ZendeLia{
	public partial class frmTools : ZendeLiaForm{
		/// <summary>
		/// treeTools.SelectedNode must be set, since its Name is read before any case is chosen. A
		/// node name that matches no case leaves every box unchanged.
		/// </summary>
		private void Recalc(){
			switch(treeTools.SelectedNode.Name){

			case "nodeUnitsConversion":{
				// The unit code is the combo text up to the first '-', so "AB-xyz" gives "AB". A
				// non-empty text without a '-' makes IndexOf return -1, and Substring then throws.
				string strUnitIn=string.IsNullOrEmpty(cmbUnitsConversion_FromUnits.Text) ? string.Empty : cmbUnitsConversion_FromUnits.Text.Substring(0,cmbUnitsConversion_FromUnits.Text.IndexOf('-'));
				string strUnitOut=string.IsNullOrEmpty(cmbUnitsConversion_ToUnits.Text) ? string.Empty : cmbUnitsConversion_ToUnits.Text.Substring(0,cmbUnitsConversion_ToUnits.Text.IndexOf('-'));
				TypedData tdIn=new TypedData(atbUnitsConversion_From.Text);
				// Builds a CVT call with the units in from:to order followed by the full input
				// value, for example "CVT(AB:CD,10)".
				TypedData tdOut=dataFormula.GetValue(string.Format("CVT({0}:{1},{2})",strUnitIn,strUnitOut,tdIn.ToStringFull()),new dataFormula.Context());
				atbUnitsConversion_Result.Text=tdOut.ToStringFull();
				} break;

			case "nodeCT":{
				TypedData tdLowTemp=new TypedData(atbCT_LowTemp.Text);
				TypedData tdHighPH=new TypedData(atbCT_HighPH.Text);
				TypedData tdLowDisinfect=new TypedData(atbCT_LowDisinfect.Text);
				// Only the text before the first space of the combo is parsed, so the combo text
				// needs a space.
				TypedData tdLogInactivation=new TypedData(cmbCT_LogInactivation.Text.Substring(0,cmbCT_LogInactivation.Text.IndexOf(' ')));
				
				// Maps the combo index to the code passed to CT. Indices 1–3 keep their value and
				// 4–7 become 8–11. Index 0 and any other index give 0.
				int siDisinfectant=0;
				switch(cmbCT_Type.SelectedIndex){
				 case 1:{ siDisinfectant=1; break;}
				 case 2:{ siDisinfectant=2; break;} 
				 case 3:{ siDisinfectant=3; break;}
				 case 4:{ siDisinfectant=8; break;}
				 case 5:{ siDisinfectant=9; break;}
				 case 6:{ siDisinfectant=10; break;}
				 case 7:{ siDisinfectant=11; break;}
				 default:{ siDisinfectant=0; break;}
				};
				// The method code is 1 for interpolated and 2 for regression. It is 0 when neither
				// button is checked.
				int siPropType=0;
				if(rbCT_MethodInterpolated.Checked==true){
					siPropType=1;
				}
				else if(rbCT_MethodRegression.Checked==true){
					siPropType=2;
				}
				// tdLogInactivation goes through string.Format's default formatting here, while
				// the other inputs use ToStringFull.
				TypedData tdRequiredCT=dataFormula.GetValue(string.Format("CT({0},{1},{2},{3},{4},{5})",tdLowTemp.ToStringFull(),tdHighPH.ToStringFull(),tdLowDisinfect.ToStringFull(),tdLogInactivation,siDisinfectant,siPropType),new dataFormula.Context());
				atbCT_RequiredCT.Text=tdRequiredCT.ToString("F2");
				
				// Required time is required CT divided by disinfectant concentration, so a CT of
				// 30 at concentration 2 gives 15.
				TypedData tdRequiredTime=tdRequiredCT/tdLowDisinfect;
				atbCT_RequiredTime.Text=tdRequiredTime.ToString("F2");
				
				TypedData tdContactTime=new TypedData(atbCT_ContactTime.Text);
				// Actual CT is contact time times concentration, so 20 × 2 gives 40.
				TypedData tdActualCT=tdContactTime*tdLowDisinfect;
				atbCT_ActualCT.Text=tdActualCT.ToString("F2");
				
				// Scales the target log by actual CT over required CT. With the numbers above, 3 ×
				// 40 / 30 gives 4.
				TypedData tdActualLI=tdLogInactivation*tdLowDisinfect*tdContactTime/tdRequiredCT;
				atbCT_ActualLI.Text=tdActualLI.ToString("F2");
				} break;
		
			case "nodeLimeSoda":{
				TypedData tdLimePercentExcess=new TypedData(atbLimeSoda_LimePercentExcess.Text);
				TypedData tdLimeFactor,tdCO2,tdRT,tdMgH,tdOr,tdPercentPurity,tdOutput;
				// The lime outputs are computed only when a lime excess percentage is entered.
				// Otherwise they keep their previous text. The soda part below runs either way.
				if(tdLimePercentExcess.IsBlank()==false){
					// Percent becomes a multiplier, so 125 gives 1.25.
					tdLimeFactor=tdLimePercentExcess/100;
					
					tdCO2=new TypedData(atbLimeSoda_CarbonDioxide.Text);
					tdRT=new TypedData(atbLimeSoda_BicarbonateHardness.Text);
					tdMgH=new TypedData(atbLimeSoda_MagnesiumHardness.Text);
					tdOr=new TypedData(atbLimeSoda_ExcessHydroxideAlk.Text);
					tdPercentPurity=new TypedData(atbLimeSoda_PurityOfLime.Text);
					
					string strFormula=string.Format("MUL(HLIME({0},{1},{2},{3},{4}),{5})",
					tdCO2.ToStringFull(),
					tdRT.ToStringFull(),
					tdMgH.ToStringFull(),
					tdOr.ToStringFull(),
					tdPercentPurity.ToStringFull(),
					tdLimeFactor.ToStringFull());
					
					tdOutput=dataFormula.GetValue(strFormula,new dataFormula.Context());
					atbLimeSoda_HydratedLime.Text=tdOutput.ToStringFull();
					
					// Reuses the same formula with HLIME swapped for QLIME, so both lime results
					// share identical inputs and factor.
					tdOutput=dataFormula.GetValue(strFormula.Replace("HLIME","QLIME"),new dataFormula.Context());
					atbLimeSoda_QuickLime.Text=tdOutput.ToStringFull();
				}
				
				TypedData tdSodaPercentExcess=new TypedData(atbLimeSoda_SodaPercentExcess.Text);
				if(tdSodaPercentExcess.IsBlank()==true){
					// This break leaves the whole switch, so the soda box keeps its old text when
					// no soda excess is given.
					break;
				}
				TypedData tdSodaFactor=tdSodaPercentExcess/100;
				TypedData tdNonCarbonateHardness=new TypedData(atbLimeSoda_NonCarbonateHardness.Text);
				TypedData tdSoda=dataFormula.GetValue(string.Format("MUL(SODA({0}),{1})",tdNonCarbonateHardness.ToStringFull(),tdSodaFactor.ToStringFull()),new dataFormula.Context());
				atbLimeSoda_Soda.Text=tdSoda.ToStringFull();
			} break;

			case "nodeMineralizationResidual":{
				// An empty FLP box clears all three result boxes instead of evaluating anything.
				if(string.IsNullOrEmpty(atbMineralizationResidual_FLP.Text)==false){
					FLP flp=new FLP(atbMineralizationResidual_FLP.Text);
					string strPresentYearFormula="Y_CSUM(LP(~,~),0,0)";
					// With no date the current day is used. Otherwise the parsed Value goes to the
					// single-argument DateTime constructor, which takes ticks.
					DateTime dtMonth=string.IsNullOrEmpty(atbMineralizationResidual_Date.Text) ? DateTime.Today : new DateTime(new TypedDateTime(atbMineralizationResidual_Date.Text).Value);
					// One context, holding the facility, location and parameter names from the FLP
					// text and the month, is shared by both formulas below.
					var context=new dataFormula.Context(flp.FacName,flp.LocName,flp.ParName,dtMonth,TypedData.GenericMethod.Default);
					TypedData tdPresentYear=dataFormula.GetValue(strPresentYearFormula,context);
					atbMineralizationResidual_PresentYear.Text=tdPresentYear.ToStringFull();
					
					// The four yearly residual texts are inserted into the formula exactly as
					// typed, without parsing.
					string strResidualFormula=string.Format("Y_RES(LP(~,~),0,{0},{1},{2},{3})",
					atbMineralizationResidual_1stYearRes.Text,
					atbMineralizationResidual_2ndYearRes.Text,
					atbMineralizationResidual_3rdYearRes.Text,
					atbMineralizationResidual_4thYearRes.Text);
					TypedData tdResidual=dataFormula.GetValue(strResidualFormula,context);
					atbMineralizationResidual_Residual.Text=tdResidual.ToStringFull();
					
					// The total is written only when both parts have values. Otherwise the total
					// box keeps its previous text.
					if(tdPresentYear.IsBlank()==true || tdResidual.IsBlank()==true){
						break;
					}
					atbMineralizationResidual_TotalAvailable.Text=(tdPresentYear+tdResidual).ToStringFull();
				}
				else{
					atbMineralizationResidual_PresentYear.Text=null;
					atbMineralizationResidual_Residual.Text=null;
					atbMineralizationResidual_TotalAvailable.Text=null;
				}
			} break;

			case "nodeAreaVolume":{
				var context=new dataFormula.Context();

				// Marks which of sides C, D and E this shape reads. Unread sides stay Blank, so
				// later IsBlank checks on them fail.
				bool siHasC=false;
				bool siHasD=false;
				bool siHasE=false;
				switch(cmbAreaVolume_Type.SelectedIndex){
				 case 0:
				 case 2:
				 case 5:
				 case 7:
				 case 8:
				 case 13:
					siHasC=true; break;
				 case 1:
				 case 6:
				 case 9:
				 case 10:
				 case 11:
				 case 15:
					siHasC=siHasD=true; break;
				 case 12:
				 case 14:
					siHasC=siHasD=siHasE=true; break;
				 default: break;
				}

				TypedData sa=new TypedData(atbAreaVolume_SideA.Text);
				TypedData sb=new TypedData(atbAreaVolume_SideB.Text);
				TypedData sc=TypedData.Blank;
				TypedData sd=TypedData.Blank;
				TypedData se=TypedData.Blank;

				if(siHasC==true){
					sc=new TypedData(atbAreaVolume_SideC.Text);
				}
				if(siHasD==true){
					sd=new TypedData(atbAreaVolume_SideD.Text);
				}
				if(siHasE==true){
					se=new TypedData(atbAreaVolume_SideE.Text);
				}
				
				TypedData ar=TypedData.Blank;
				TypedData vo=TypedData.Blank;
				
				switch(cmbAreaVolume_Type.SelectedIndex){
				 case 0:// SQ or REC
				 case 1:// CONEC
				 case 2:// CYL
				 case 6:// PYRREC
				 case 8:// PYRSQ
				 case 9:// CONREC
				 case 11:// RECTRIP
					if(!sa.IsBlank() && !sb.IsBlank()){
						ar=sa*sb;
					} break;

				 case 3:// CIRV
				 case 4:// CIRH
				 case 7:// PYRCIR
					if(!sa.IsBlank()){
						// Circle area from diameter, πd²/4, so sa = 2 gives π.
						ar=Math.PI*sa*sa/4;
					} break;

				 case 5:// ELLIPTICAL
					// Segment of a circle with diameter sb filled to depth sa. ar first holds x =
					// 1 − 2·sa/sb, and the area is (acos x − x√(1−x²))·sb²/4. At half depth x = 0,
					// giving π·sb²/8, half the circle.
					if(!sa.IsBlank() && !sb.IsBlank() && sb>0 && sb>=sa){
						ar=1-sa*2/sb;
						ar=(Math.Acos(ar.Value) - (ar*Math.Sqrt((1-ar*ar).Value)))* sb*sb / 4;
					} break;

				 case 10:
					if(!sa.IsBlank() && !sb.IsBlank() && !sc.IsBlank() && !sd.IsBlank() && sc>0){
						// Scales the base sa·sb by the square of sd/sc.
						ar=sa*sb*(sd/sc)*(sd/sc);
					} break;

				 case 12:
					if(!sa.IsBlank() && !sb.IsBlank() && !sc.IsBlank() && !sd.IsBlank() && !se.IsBlank() && sc>0 && se<=sc){
						// Shrinks the shape to height se. sa and sb each lose 2·diff and sd loses
						// diff. These changed values are also what the volume switch below uses.
						TypedData diff=(sd/sc)*(sc-se);
						sa-=diff*2;
						sb-=diff*2;
						sc=se;
						sd-=diff;
					//now that we have updated the dimensions simply multiply
						ar=sa*sb;
					} break;
				
				 case 13:
					if(!sa.IsBlank() && !sb.IsBlank() && !sc.IsBlank() && sb>0){
						// Scales diameter sa by sc/sb and sets sb to sc, so sa = 4, sb = 8, sc = 2
						// gives sa = 1.
						sa*=sc/sb;
						sb=sc;
						ar=Math.PI*sa*sa/4;//circle area from diameter
					} break;

				 case 14:
					if(!sa.IsBlank() && !sb.IsBlank() && !sc.IsBlank() && !sd.IsBlank() && !se.IsBlank() && sc>0){
						// Interpolates linearly from sd toward sa by se/sc. With sd = 2, sa = 6,
						// se = 1 and sc = 2 this gives 4.
						sa=sd+((sa-sd) * se/sc);
						sc=se;//new height
						ar=sa*sb;
					}break;

				 case 15:
					if(!sa.IsBlank() && !sb.IsBlank() && !sc.IsBlank() && !sd.IsBlank() && sc>0){
						// Scales sa by sd/sc and takes sd as the new height. As in the cases
						// above, the changed sides carry into the volume switch.
						sa*=sd/sc;
						sc=sd;//new height
						ar=sa*sb;
					}break;
				 default: break;
				}
				atbAreaVolume_Area.Text=ar.ToStringFull();
				
				switch(cmbAreaVolume_Type.SelectedIndex){
				 case 0:// SQ or REC
				 case 5:// ELLIPTICAL
					if(!ar.IsBlank() && !sc.IsBlank()){
						vo=ar*sc;
					} break;

				 case 1:// CONEC
				 case 14:
					if(!sc.IsBlank() && !sd.IsBlank()){
						// Uses the mean of sa and sd times sb times sc.
						vo=(sa+sd)/2 *sb *sc;
					} break;

				 case 2:// CYL
				 case 15:
					if(!ar.IsBlank() && !sc.IsBlank()){
						vo=ar*sc/2;
					} break;

				 case 3:// CIRV
					if(!ar.IsBlank() && !sb.IsBlank()){
						vo=ar*sb;
					} break;

				 case 4:// CIRH
				 case 13:
					if(!ar.IsBlank() && !sb.IsBlank()){
						vo=ar/3*sb;
					} break;

				 case 6:// PYRREC
					if(!ar.IsBlank() && !sc.IsBlank() && !sd.IsBlank()){
						vo = ar*sc;
						vo+=ar*sd/2;
					} break;

				 case 7:// PYRRCIR
					if(!ar.IsBlank() && !sb.IsBlank() && !sc.IsBlank()){
						vo=ar*sb;
						vo+=ar/3* sc;
					} break;

				 case 8:// PYRSQ
					if(!ar.IsBlank() && !sc.IsBlank()){
						vo=ar/3 *sc;
					} break;

				 case 9:// CONREC
					if(!ar.IsBlank() && !sc.IsBlank() && !sd.IsBlank()){
						vo= ar*sc;
						vo+=ar/3* sd;
					} break;

				 case 10:// pyrellipt
					if(!ar.IsBlank()){
						vo=ar/3 *sd;
					} break;

				 case 11:// rectrip
					if(!sc.IsBlank() && !sd.IsBlank()){
						// Removes two corner widths sd from each side. The volume sums the corner,
						// edge and centre pieces, all times sc. For sa = 10, sb = 6, sd = 1 and sc
						// = 2 this is 2.667 + 16 + 8 + 64 = 90.667. Nothing is written if either
						// reduced side is negative.
						sa-=sd*2;
						sb-=sd*2;
						if(sa>=0 && sb>=0){
							vo=sd*sd*4/3*sc;
							vo+=sa*sd*sc;
							vo+=sb*sd*sc;
							vo+=sa*sb*sc;
						}
					} break;

				 case 12:
						// sa and sb here already hold the values reduced in the area step, and
						// they are reduced again by twice the updated sd.
						sa-=sd*2;
						sb-=sd*2;
						if(sa>=0 && sb>=0){
							vo=sd*sd*4/3*sc;
							vo+=sa*sd*sc;
							vo+=sb*sd*sc;
							vo+=sa*sb*sc;
						} break;
				 default: break;
				}
				atbAreaVolume_Volume.Text=vo.ToStringFull();
			} break;
		
			case "nodePercentSolutions":{
				bool siSwap=false;
				
				TypedData ta=new TypedData(atbPercentSolutions_Box1.Text);
				TypedData tb=new TypedData(atbPercentSolutions_Box2.Text);
				TypedData tc=new TypedData(atbPercentSolutions_Box3.Text);
				TypedData td=new TypedData(atbPercentSolutions_Box4.Text);
				TypedData te=TypedData.Blank;
				
				// Fills blank inputs with zero per mode, and mode 0 always forces td to zero. Mode
				// 2 exchanges ta and tb when needed so that ta ≥ tb, and records the exchange in
				// siSwap.
				switch(cmbPercentSolutions_Type.SelectedIndex){
					case 0:
						if(tb.IsBlank()==true){
							tb=(TypedData)0;
						}
						td=(TypedData)0;
						break;
					case 1:
						if(tb.IsBlank()==true){
							tb=(TypedData)0;
						}
						if(td.IsBlank()==true){
							td=(TypedData)0;
						}
						break;
					case 2:
						if(ta.IsBlank()==true){
							ta=(TypedData)0;
						}
						if(tb.IsBlank()==true){
							tb=(TypedData)0;
						}
						if(ta<tb){
							te=ta;
							ta=tb;
							tb=te;
							siSwap=true;
						}
						break;
				}
				
				te=TypedData.Blank;
				switch(cmbPercentSolutions_Type.SelectedIndex){
					case 0:
					case 1:
						if(ta>0 && tc>0){
							te=ta+tc;
						} break;
					case 2:
						// Mode 2 splits tc in the ratio that puts td between tb and ta. With ta =
						// 50, tb = 10, td = 20 and tc = 100 this gives 25 here and 75 below, which
						// sum to tc.
						if(ta>0 && tb>=0 && tc>0 && td<=ta && td>=tb && ta>tb){
							te=(td-tb)/(ta-tb) * tc;
						} break;
				}
				// After an exchange the two result boxes are exchanged too, so each result lines
				// up with the inputs as they were entered.
				if(siSwap==true){
					atbPercentSolutions_Box6.Text=te.ToStringFull();
				}
				else{
					atbPercentSolutions_Box5.Text=te.ToStringFull();
				}
				
				te=TypedData.Blank;
				switch(cmbPercentSolutions_Type.SelectedIndex){
					case 0:
					case 1:
						if(ta>0 && tb>=0 && tc>0 && td>=0){
							// Weighted average of strengths tb and td by amounts ta and tc. With
							// 100 at 10 and 300 at 0 this gives 1000 / 400 = 2.5.
							te=(ta*tb +tc*td)/(ta+tc);
						} break;
					case 2:
						if(ta>0 && tb>=0 && tc>0 && td<=ta && td>=tb && ta>tb){
							te=(ta-td)/(ta-tb)*tc;
						} break;
				}
				if(siSwap==true){
					atbPercentSolutions_Box5.Text=te.ToStringFull();
				}
				else{
					atbPercentSolutions_Box6.Text=te.ToStringFull();
				}
			} break;
		
			case "nodeFlowEstimate":{
				string strFormula=null;
				TypedData ta=new TypedData(atbFlowEstimate_DimensionA.Text);
				TypedData tb=new TypedData(atbFlowEstimate_DimensionB.Text);
				TypedData tc=new TypedData(atbFlowEstimate_DimensionC.Text);
				TypedData td=new TypedData(atbFlowEstimate_DimensionD.Text);
				TypedData terminput=TypedData.Blank;

				// The argument order differs by type: types 0, 3 and 4 pass tb before ta, and type
				// 1 leaves the second argument empty. The values use default string formatting.
				switch(cmbFlowEstimate_Type.SelectedIndex){
				 case 0: strFormula=string.Format("WEIR({0},{1},0)",tb,ta); break;
				 case 1: strFormula=string.Format("WEIR({0},,1)",ta); break;
				 case 2: strFormula=string.Format("WEIR({0},{1},2)",ta,tb); break;
				 case 3: strFormula=string.Format("WEIR({0},{1},3)",tb,ta); break;
				 case 4: strFormula=string.Format("WEIR({0},{1},4)",tb,ta); break;
				 case 5: strFormula=string.Format("MUL({0},MUL(DIV(2.68,SQRT({1})),MUL({2},{2})))",tb,tc,ta); break;
				 case 6:
					TypedData ar=TypedData.Blank;
					if(ta.IsBlank()==false && tb.IsBlank()==false && ta>0 && ta>tb){
						// The depth is ta − tb, and the same segment formula as the elliptical
						// shape is used with diameter ta.
						terminput=ta-tb;
						
						ar=1- terminput*2/ta;
						ar=  (Math.Acos(ar.Value) - (ar*Math.Sqrt((1-ar*ar).Value)))*ta*ta/4;
					}
					if(ar.IsBlank()==false){
						terminput=ar*12.2;
						atbFlowEstimate_GravityFlow.Text=terminput.ToStringFull();
					}
					else{	
						atbFlowEstimate_GravityFlow.Text=null;
					}
					terminput=TypedData.Blank;
					if(ar.IsBlank()==false && tc.IsBlank()==false && td.IsBlank()==false && td>tb){
						// Requires td > tb, so the square root gets a positive difference.
						terminput=3.25*ar*tc/Math.Sqrt((td-tb).Value);
					}
					break;
				 case 7: strFormula=string.Format("MUL(SQRT({0}),MUL(5.68,MUL({1},{1})))",tb,ta); break;
				 case 8: strFormula=string.Format("MUL(SQRT({0}),MUL(30,MUL({1},{1})))",tb,ta); break;
				 case 9: strFormula=string.Format("MUL({0},MUL(2.447994,MUL({1},{1})))",tb,ta); break;
				}
			
				// Type 6 sets no formula, so its result comes from terminput instead of GetValue.
				if(cmbFlowEstimate_Type.SelectedIndex==6){
					if(terminput.IsBlank()==false && terminput>=0){
						atbFlowEstimate_Flow.Text=terminput.ToStringFull();
					}
					else{				
						atbFlowEstimate_Flow.Text=null;
					}
				}
				else{
					terminput=dataFormula.GetValue(strFormula,new dataFormula.Context());
					// Blank or negative results clear the flow box instead of showing a value.
					if(terminput.IsBlank()==false && terminput>=0){
						atbFlowEstimate_Flow.Text=terminput.ToStringFull();
					}
					else{
						atbFlowEstimate_Flow.Text=null;
					}
				}

			} break;

			case "nodeLoading":{
				string strLoadingInUnits=string.IsNullOrEmpty(cmbLoading_LoadingIn.Text) ? string.Empty : cmbLoading_LoadingIn.Text.Substring(0,cmbLoading_LoadingIn.Text.IndexOf('-'));
				string strConcentrationUnits=string.IsNullOrEmpty(cmbLoading_ConcentrationUnits.Text) ? string.Empty : cmbLoading_ConcentrationUnits.Text.Substring(0,cmbLoading_ConcentrationUnits.Text.IndexOf('-'));
				string strFlowRateUnits=string.IsNullOrEmpty(cmbLoading_FlowRateUnits.Text) ? string.Empty : cmbLoading_FlowRateUnits.Text.Substring(0,cmbLoading_FlowRateUnits.Text.IndexOf('-'));
				
				TypedData tdConcentration=TypedData.Blank;
				TypedData tdFlowRate=TypedData.Blank;
				
				// Text with exactly three ':'-separated parts accepted by dataLP.IsValidLP is
				// evaluated as an LP reference for the current day. Any other text is parsed as a
				// value.
				string[] sa=atbLoading_Concentration.Text.Split(':');
				if(sa.Length==3 && dataLP.IsValidLP(sa[0],sa[1],sa[2])){
					tdConcentration=dataFormula.GetValue("LP(~,~)",sa[0],sa[1],sa[2],DateTime.Today,false,false,TypedData.GenericMethod.Default);
				}
				else{
					tdConcentration=new TypedData(atbLoading_Concentration.Text);
				}
				sa=atbLoading_FlowRate.Text.Split(':');
				if(sa.Length==3 && dataLP.IsValidLP(sa[0],sa[1],sa[2])){
					tdFlowRate=dataFormula.GetValue("LP(~,~)",sa[0],sa[1],sa[2],DateTime.Today,false,false,TypedData.GenericMethod.Default);
				}
				else{
					tdFlowRate=new TypedData(atbLoading_FlowRate.Text);
				}
				
				string strFormula=string.Empty;
				// Converts the concentration to MGL and the flow to KM3D, multiplies them, and
				// converts the product to the chosen loading units.
				strFormula+="CVT(KG:{0},MUL(CVT({1}:MGL,{2}),CVT({3}:KM3D,{4})))";
				if(chkbx834LbGal.Checked){
					// The wrap is added before string.Format, so placeholders {0} to {4} are still
					// filled in the wrapped text.
					strFormula="MUL(CVT(LB:GAL,8.34),"+strFormula;//convert lb/gal to kg/km3 according to equation 8.34lb/gal
					strFormula+=")";
				}
				strFormula=string.Format(strFormula,strLoadingInUnits,strConcentrationUnits,tdConcentration.ToStringFull(),strFlowRateUnits,tdFlowRate.ToStringFull());
				
				TypedData tdLoading=dataFormula.GetValue(strFormula,new dataFormula.Context());
				atbLoading_Result.Text=tdLoading.ToStringFull();
			} break;
			}
		}
		private void AddFormStatusBarIcon(){
			// Raises the event with this form as sender only when a handler is attached.
			if(ZendeLiaForm_AddToStatusBar!=null){
				ZendeLiaForm_AddToStatusBar(this,new EventArgs());
			}
		}
		private void RemoveFormStatusBarIcon(){
			if(ZendeLiaForm_RemoveFromStatusBar!=null){
				ZendeLiaForm_RemoveFromStatusBar(this,new EventArgs());
			}
		}
		protected override void Dispose(bool disposing){
			// Managed components are released only on an explicit dispose, and the base class is
			// called in both cases.
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
