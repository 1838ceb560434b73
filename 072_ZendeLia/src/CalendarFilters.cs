/*
 * Holds one filter slot for each of thirteen calendar criteria, each slot being a Use flag, an
 * integer Id and a display Text. CalendarFilters creates all thirteen slots as public fields when
 * it is constructed, and ResetAll puts every slot back to its initial state. The filter classes
 * have the same three fields but are separate types with no shared base, so code cannot handle
 * them as one kind. Adding a criterion therefore takes a new class, a new field here and a new
 * line in ResetAll.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia {
	/// <summary>
	/// ResetAll writes through whichever instance each public field holds when it is called, so all
	/// thirteen fields must be non-null at that point.
	/// </summary>
	public sealed class CalendarFilters {
		public TemplateFilter Template = new TemplateFilter();
		public AssignedLaborClassFilter AssignedLaborClass = new AssignedLaborClassFilter();
		public AssignedEmployeeFilter AssignedEmployee = new AssignedEmployeeFilter();
		public EquipDeptFilter EquipmentDepartment = new EquipDeptFilter();
		public EquipFilter Equipment = new EquipFilter();
		public EquipPriorityFilter EquipmentPriority = new EquipPriorityFilter();
		public EquipTypeFilter EquipmentType = new EquipTypeFilter();
		public LocationFilter Location = new LocationFilter();
		public TaskFilter Task = new TaskFilter();
		public CreateReasonFilter CreateReason = new CreateReasonFilter();
		public CreatedByFilter CreatedBy = new CreatedByFilter();
		public WOPriorityFilter WOPriority = new WOPriorityFilter();
		public WOTypeFilter WOType = new WOTypeFilter();

		/// <summary>
		/// Changes the existing slot instances in place instead of replacing them, so any other
		/// code holding a reference to a slot sees the reset. Use goes to false, Id to 0 and Text
		/// to an empty string, which match a freshly built slot.
		/// </summary>
		public void ResetAll() {
			Template.Use = false; Template.Id = 0; Template.Text = "";
			AssignedLaborClass.Use = false; AssignedLaborClass.Id = 0; AssignedLaborClass.Text = "";
			AssignedEmployee.Use = false; AssignedEmployee.Id = 0; AssignedEmployee.Text = "";
			EquipmentDepartment.Use = false; EquipmentDepartment.Id = 0; EquipmentDepartment.Text = "";
			Equipment.Use = false; Equipment.Id = 0; Equipment.Text = "";
			EquipmentPriority.Use = false; EquipmentPriority.Id = 0; EquipmentPriority.Text = "";
			EquipmentType.Use = false; EquipmentType.Id = 0; EquipmentType.Text = "";
			Location.Use = false; Location.Id = 0; Location.Text = "";
			Task.Use = false; Task.Id = 0; Task.Text = "";
			CreateReason.Use = false; CreateReason.Id = 0; CreateReason.Text = "";
			CreatedBy.Use = false; CreatedBy.Id = 0; CreatedBy.Text = "";
			WOPriority.Use = false; WOPriority.Id = 0; WOPriority.Text = "";
			WOType.Use = false; WOType.Id = 0; WOType.Text = "";
		}
	}

	/// <summary>
	/// Id and Text are stored whatever Use says. Text starts as an empty string, not null, so
	/// readers can use it without a null check before any value is set.
	/// </summary>
	public sealed class TemplateFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class AssignedLaborClassFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class AssignedEmployeeFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class EquipDeptFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class EquipFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class EquipPriorityFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class EquipTypeFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class LocationFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class TaskFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class CreateReasonFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class CreatedByFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class WOPriorityFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}

	public sealed class WOTypeFilter {
		public bool Use;
		public Int32 Id;
		public string Text = "";
	}
}
