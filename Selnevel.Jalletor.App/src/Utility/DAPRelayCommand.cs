using System;
using System.Windows.Input;

namespace Selnevel.Jalletor.App.Utility
{
	/// <summary>
	/// 実行処理と実行可否の判定をデリゲートで受け取るコマンド (ショートカットの動作)
	/// </summary>
	public class DAPRelayCommand : ICommand
	{
		/// <summary>実行処理</summary>
		private Action<object> execute;

		/// <summary>実行可否の判定 (null なら常に実行可)</summary>
		private Func<object, bool> canExecute;

		/// <summary>実行可否が変わったとき</summary>
		public event EventHandler CanExecuteChanged;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="execute">実行処理</param>
		/// <param name="canExecute">実行可否の判定</param>
		public DAPRelayCommand(Action<object> execute, Func<object, bool> canExecute)
		{
			if (execute == null)
			{
				throw new ArgumentNullException(nameof(execute));
			}
			this.execute = execute;
			this.canExecute = canExecute;
		}

		/// <summary>
		/// 実行できるか
		/// </summary>
		/// <param name="parameter">パラメータ</param>
		/// <returns>実行できれば true。Clear 後は false</returns>
		public bool CanExecute(object parameter)
		{
			if (this.execute == null)
			{
				return false;
			}
			return this.canExecute == null || this.canExecute(parameter);
		}

		/// <summary>
		/// 実行する (Clear 後は何もしない)
		/// </summary>
		/// <param name="parameter">パラメータ</param>
		public void Execute(object parameter)
		{
			this.execute?.Invoke(parameter);
		}

		/// <summary>
		/// デリゲートを手放す (コントローラへの参照を切る)
		/// </summary>
		public void Clear()
		{
			this.execute = null;
			this.canExecute = null;
			this.CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
