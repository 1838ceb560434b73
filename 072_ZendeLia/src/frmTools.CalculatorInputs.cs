using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using C1.C1Pdf;
using C1.Win.C1Chart;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
	public partial class frmTools : ZendeLiaForm
	{
		void LoadUnitsConversionComboBoxes()
		{
			cmbUnitsConversion_FromUnits.Items.Clear();
			cmbUnitsConversion_ToUnits.Items.Clear();
			switch (cmbUnitsConversion_Convert.SelectedIndex)							 
			{
				case 0: // Length
				{
					string[] strAry = new string[]{"MM-millimeters","CM-centimeters","IN-inches","FT-feet","YD-yards","M-meters","KM-kilometers","MI-miles"};
					cmbUnitsConversion_FromUnits.Items.AddRange(strAry);
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(strAry);
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;
					break;
				}
				case 1: // Area
				{
					string[] strAry = new string[]{"CM2-square centimeters","SQIN-square inches","SQFT-square feet","SQYD-square yards","M2-square meters","ACRE-acres","HECT-hectares","SQMI-square miles"};
					cmbUnitsConversion_FromUnits.Items.AddRange(strAry);
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(strAry);
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;							
					break;
				}
				case 2: // Volume
				{
					string[] strAry = new string[]{"ML-milliliters","CC-cubic centimeters","CUIN-cubic inches","FLOZ-fluid ounces","QT-quarts","L-liters","GAL-gallons","CUFT-cubic feet","CUYD-cubic yards","KL-kiloliters","M3-cubic meters","ACREIN-acre inches","KM3-1000 cubic meters","ACREFT-acre feet","MGAL-million gallons"};
					cmbUnitsConversion_FromUnits.Items.AddRange(strAry);
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(strAry);
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;																		
					break;
				}
				case 3: // Weight
				{
					string[] strAry = new string[]{"NG-nanograms","UG-micrograms","MG-milligrams","G-grams","OZ-ounces","KG-kilograms","LB-pounds","TON-tons (english)","MTON-tons (metric)"};
					cmbUnitsConversion_FromUnits.Items.AddRange(strAry);
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(strAry);
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;
					break;
				}
				case 4: // Concentration
				{
					string[] strAry = new string[]{"NGL-nanograms/liter","UGL-micrograms/liter","PPB-parts/billion","LBMGAL-pounds/mil gal","KGHECT-kilograms/hectare","LBACRE-pounds/acre","MGL-milligrams/liter","PPM-parts/million","MGKG-milligrams/kilogram","GRGAL-grains/gallon","KGMTON-kilograms/mton","GL-grams/liter","PCT-percent (%)","LBCUFT-pounds/cu ft"};
					cmbUnitsConversion_FromUnits.Items.AddRange(strAry);
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(strAry);
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;																		
					break;
				}
				case 5: // Time
				{
					string[] strAry = new string[]{"SEC-seconds","HHMM-hours, minutes","MIN-minutes","HR-hours","HH.MM-hours, minutes","DAY-days","WK-weeks","MO-months","YR-years","LYR-leap years"};
					cmbUnitsConversion_FromUnits.Items.AddRange(strAry);
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(strAry);
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;
					break;
				}
				case 6: // Temperature
				{
					string[] strAry = new string[]{"DK-degrees Kelvin","DC-degrees Centigrade","DF-degrees Fahrenheit"};
					cmbUnitsConversion_FromUnits.Items.AddRange(strAry);
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(strAry);
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;																		
					break;
				}
				case 7: // Flow
				{
					string[] strAry = new string[]{"LPD-liters per day","GPD-gallons per day","CFD-cubic feet per day","GPH-gallons per hour","M3D-cubic meters per day","LPM-liters per minute","GPM-gallons per minute","CFM-cubic feet per minute","LPS-liters per second","KM3D-1000 cu m per day","CFS-cubic feet per sec","MGD-million gal per day"};
					cmbUnitsConversion_FromUnits.Items.AddRange(strAry);
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(strAry);
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;																		
					break;
				}
				case 8: // Pressure
				{
					string[] strAry = new string[]{"KGM2-kilograms per sq m","PSF-pounds per sq ft","MMHG-millimeters mercury","FTW-feet of water","INHG-inches of mercury","PSI-pounds per sq inch","KGCM2-kilograms per sq cm","BAR-bars","ATM-atmospheres"};
					cmbUnitsConversion_FromUnits.Items.AddRange(strAry);
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(strAry);
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;
					break;
				}
				case 9: // Dose
				{
					cmbUnitsConversion_FromUnits.Items.AddRange(new string[]{"ML-milliliters","CC-cubic centimeters","CUIN-cubic inches","FLOZ-fluid ounces","QT-quarts","L-liters","GAL-gallons","CUFT-cubic feet","CUYD-cubic yards","KL-kiloliters","M3-cubic meters","KM3-1000 cubic meters","MGAL-million gallons"});
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(new string[]{"NG-nanograms","UG-micrograms","MG-milligrams","G-grams","OZ-ounces","KG-kilograms","LB-pounds","TON-tons (english)","MTON-tons (metric)"});
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;																		
					break;
				}
				case 10: // Dosage
				{
					cmbUnitsConversion_FromUnits.Items.AddRange(new string[]{"NG-nanograms","UG-micrograms","MG-milligrams","G-grams","OZ-ounces","KG-kilograms","LB-pounds","TON-tons (english)","MTON-tons (metric)"});
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(new string[]{"ML-milliliters","CC-cubic centimeters","CUIN-cubic inches","FLOZ-fluid ounces","QT-quarts","L-liters","GAL-gallons","CUFT-cubic feet","CUYD-cubic yards","KL-kiloliters","M3-cubic meters","KM3-1000 cubic meters","MGAL-million gallons"});
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;																		
					break;
				}
				case 11: // Prefix
				{
					string[] strAry = new string[]{"PICO-trillionths","NANO-billionths","MICRO-millionths","MILLI-thousandths","CENTI-hundredths","DECI-tenths","UNIT-ones","DEKA-tens","HECTO-hundreds","KILO-thousands","MEGA-millions","GIGA-billions","TERA-trillions"};
					cmbUnitsConversion_FromUnits.Items.AddRange(strAry);
					cmbUnitsConversion_FromUnits.SelectedIndex = 0;
					cmbUnitsConversion_ToUnits.Items.AddRange(strAry);
					cmbUnitsConversion_ToUnits.SelectedIndex = 0;																		
					break;
				}
			}
		}

		#region CT (Chick Value)
		void cmbCT_Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void cmbCT_LogInactivation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbCT_LowTemp_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbCT_LowTemp_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbCT_LowTemp.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}

		}


		void atbCT_HighPH_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbCT_HighPH_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbCT_HighPH.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}
		}


		void atbCT_LowDisinfect_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbCT_LowDisinfect_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbCT_LowDisinfect.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}
		}


		void atbCT_ContactTime_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbCT_ContactTime_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbCT_ContactTime.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}

		}


		void rbCT_MethodTable_Click(object sender, System.EventArgs e)
		{
			rbCT_MethodInterpolated.Checked = false;
			rbCT_MethodRegression.Checked = false;
			Recalc();
		}


		void rbCT_MethodInterpolated_Click(object sender, System.EventArgs e)
		{
			rbCT_MethodTable.Checked = false;
			rbCT_MethodRegression.Checked = false;
			Recalc();
		}


		void rbCT_MethodRegression_Click(object sender, System.EventArgs e)
		{
			rbCT_MethodTable.Checked = false;
			rbCT_MethodInterpolated.Checked = false;
			Recalc();
		}
		#endregion

		#region Lime Soda
		void atbLimeSoda_CarbonDioxide_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbLimeSoda_CarbonDioxide_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbLimeSoda_CarbonDioxide.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}
		}


		void atbLimeSoda_BicarbonateHardness_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbLimeSoda_BicarbonateHardness_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbLimeSoda_BicarbonateHardness.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}

		}


		void atbLimeSoda_MagnesiumHardness_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbLimeSoda_MagnesiumHardness_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbLimeSoda_MagnesiumHardness.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}
		}


		void atbLimeSoda_ExcessHydroxideAlk_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbLimeSoda_ExcessHydroxideAlk_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbLimeSoda_ExcessHydroxideAlk.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}
		}


		void atbLimeSoda_PurityOfLime_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbLimeSoda_LimePercentExcess_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbLimeSoda_NonCarbonateHardness_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbLimeSoda_NonCarbonateHardness.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}

		}


		void atbLimeSoda_PurityOfSoda_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbLimeSoda_SodaPercentExcess_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}
		#endregion

		#region Mineralization/Residual
		void atbMineralizationResidual_Location_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			FLP selectedFLP = new FLP((string)drLocation["FacName"], (string)drLocation["LocName"], (string)drLocation["ParName"]);
			atbMineralizationResidual_FLP.Text = selectedFLP.ToString();
			Recalc();
		}
	
	
		void atbMineralizationResidual_Date_Validated(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbMineralizationResidual_Date_OnButtonClick(object sender, System.EventArgs e)
		{
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbMineralizationResidual_Date.Text = calendar.DateTime.ToShortDateString();
					Recalc();
				}
			}

		}


		void atbMineralizationResidual_1stYearRes_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbMineralizationResidual_2ndYearRes_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbMineralizationResidual_3rdYearRes_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbMineralizationResidual_4thYearRes_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}
		#endregion

		#region Area/Volume
		void cmbAreaVolume_Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lblAreaVolume_SideC.Visible = (areaVolumeControls[cmbAreaVolume_Type.SelectedIndex] >= 3);
			atbAreaVolume_SideC.Visible = (areaVolumeControls[cmbAreaVolume_Type.SelectedIndex] >= 3);
			lblAreaVolume_SideD.Visible = (areaVolumeControls[cmbAreaVolume_Type.SelectedIndex] >= 4);
			atbAreaVolume_SideD.Visible = (areaVolumeControls[cmbAreaVolume_Type.SelectedIndex] >= 4);
			lblAreaVolume_SideE.Visible = (areaVolumeControls[cmbAreaVolume_Type.SelectedIndex] >= 5);
			atbAreaVolume_SideE.Visible = (areaVolumeControls[cmbAreaVolume_Type.SelectedIndex] >= 5);
			pbAreaVolume.Image = areaVolumeImageList.Images[cmbAreaVolume_Type.SelectedIndex];
			Recalc();
		}


		void atbAreaVolume_SideA_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbAreaVolume_SideA_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbAreaVolume_SideA.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}

		}


		void atbAreaVolume_SideB_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbAreaVolume_SideB_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbAreaVolume_SideB.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}
		}


		void atbAreaVolume_SideC_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbAreaVolume_SideC_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbAreaVolume_SideC.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}
		}


		void atbAreaVolume_SideD_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbAreaVolume_SideD_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbAreaVolume_SideD.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}
		}


		void atbAreaVolume_SideE_TextChanged(object sender, System.EventArgs e)
		{
			Recalc();
		}


		void atbAreaVolume_SideE_OnButtonClick(object sender, System.EventArgs e)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using(Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					atbAreaVolume_SideE.Text = dataData.GetSingleValue((string)drLocation["FacName"],(string)drLocation["LocName"],(string)drLocation["ParName"],calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}
		}
		#endregion
	}
}
