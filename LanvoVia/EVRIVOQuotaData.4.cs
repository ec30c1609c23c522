/*
 * Part of a form that loads quota and product data asynchronously and refreshes the view once
 * loading finishes. Each load task is chained with ContinueWith using OnlyOnRanToCompletion, so
 * the follow-up handler runs only if the load neither faulted nor was cancelled. Both call-quota
 * handlers follow the same sequence: rebuild the quota environment, clear bsp, then hide the wait
 * form.
 */
using System;
using static a.fw;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList.Nodes;
using GalmeDor;
using ElveMex;

namespace LanvoVia
{
	/// <summary>
	/// 定额数据
	/// </summary>
	public partial class EVRIVOQuotaData : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// 数据传输代理
		/// </summary>
		public delegate void DataTransferDelegate(string strErr);
		/// <summary>
		/// 等待窗口提示
		/// </summary>
		/// <param name="bShow">显示标志</param>
		public delegate void WaitFormSate(bool bShow);

		/// <summary>
		/// Both static strings are filled once from a.fw when the type is first initialized.
		/// </summary>
		static string trUpc = a.fw.켣();
		static string trAlt = a.fw.켣();

		/// <summary>
		/// 调用指标切换
		/// </summary>
		private void ReShowCallQuota(System.Threading.Tasks.Task[] tasks)
		{
			// 重构工程量清单定额
			_RebuildQuotaEnvironment();
			bsp = false;
			_WaitFormState(false);
		}

		/// <summary>
		/// 显示数据
		/// </summary>
		private void ShowCallQuota(System.Threading.Tasks.Task[] tasks)
		{
			// 重构工程量清单定额
			_RebuildQuotaEnvironment();
			bsp = false;
			_WaitFormState(false);
		}

		/// <summary>
		/// 显示定额数据
		/// </summary>
        async System.Threading.Tasks.Task _ShowQuotaInfo()
		{
			// If LoadProductQuotaData faults or is cancelled, the continuation is cancelled, so
			// awaiting WhenAll throws a TaskCanceledException to the caller.
			System.Threading.Tasks.Task taskOk = LoadProductQuotaData()
				.ContinueWith(ShowQuotaInfo, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion);
			await System.Threading.Tasks.Task.WhenAll(taskOk);
		}

		private void ShowQuotaInfo(System.Threading.Tasks.Task task)
		{
			_AfterReShow();
		}

       async System.Threading.Tasks.Task _ReShowProductInfo()
		{
			System.Threading.Tasks.Task taskOk = _LoadProductDataWithDelegate()
				.ContinueWith(ShowProductInfo, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion);
			await System.Threading.Tasks.Task.WhenAll(taskOk);
		}

		private void ShowProductInfo(System.Threading.Tasks.Task task)
		{
			_AfterProductLoaded();
		}

		private void _SaveQuotaInfo()
		{
			// Assigning a fresh empty object replaces whatever data source byz held.
			byz.DataSource = new object();
		}

		/// <summary>
		/// 显示错误信息
		/// </summary>
		private void _ShowQuotaError()
		{
			DevExpress.XtraEditors.XtraMessageBox.Show(this, _T(a.fw.켣컩()), _T(a.fw.콅콒()), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
		}

		private void _SaveQuotaData()
		{
			bza.DataSource = new object();
		}

		private void _ResetQuotaInfo()
		{
			byz.DataSource = new object();
		}

		private void _SaveQuotaAttribute()
		{
			_ReloadQuotaAttribute();
		}

		/// <summary>
		/// 包含指定窗体
		/// </summary>
		/// <param name="frm"></param>
		private bool _ContainWindow(System.Windows.Forms.Form frm)
		{
			// Returns false for this form itself even when it is shown modally.
			return frm.Modal && this != frm;
		}
	}
}
