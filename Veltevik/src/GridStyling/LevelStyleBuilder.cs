namespace GridStyling {
  using System;
  using System.Collections.Generic;
  using System.Text;
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraGrid.Views.Layout;
  using Veltevik.LogViewer.Log;
  using Veltevik.LogViewer.Log.PriorityDetection;
  using Veltevik.LogViewer.Settings;
  using Veltevik.LogViewer.Settings.Sets;

  internal sealed class LevelStyleBuilder {
    private static readonly AppSettings _settings = AppSettings.Current;
    private readonly GridColumn _column;
    private readonly string[] _presetKey;
    private const string ExpressionFormat = "[Level] == '{0}'";

    /// <summary>
    /// Indicates whether a column is available to attach format conditions to
    /// </summary>
    internal bool HasFormatConditions => _column != null;

    internal LevelStyleBuilder(GridColumn column, string[] presetKey) {
      _column = column;
      _presetKey = presetKey;
    }

    /// <summary>
    /// Builds format conditions for the given column as defined in the supplied ColorSet.
    /// </summary>
    internal List<StyleFormatCondition> BuildConditions(ColorSet colors) {
      var result = new List<StyleFormatCondition>();

      // With no column, no rules are built.
      if (_column == null) {
        return result;
      }

      // Add new format conditions from the current list of color pairs.
      var customFormats = new Dictionary<LogLevelDescriptor, StyleFormatCondition>();
      var presetFormats = new Dictionary<LogLevelDescriptor, StyleFormatCondition>();

      var presets = _settings.GetLevels(_presetKey);
      TryAddLevelFormatting(presets, LogLevel.Debug, colors.Debug, result, presetFormats);
      TryAddLevelFormatting(presets, LogLevel.Info, colors.Info, result, presetFormats);
      TryAddLevelFormatting(presets, LogLevel.Warn, colors.Warn, result, presetFormats);
      TryAddLevelFormatting(presets, LogLevel.Error, colors.Error, result, presetFormats);
      TryAddLevelFormatting(presets, LogLevel.Fatal, colors.Fatal, result, presetFormats);
      // Rows with level None use the Info colours.
      TryAddLevelFormatting(presets, LogLevel.None, colors.Info, result, presetFormats);
      TryAddLevelFormatting(presets, LogLevel.Unknown, colors.Unknown, result, presetFormats);

      foreach (var fl in colors.CustomColors) {
        AddFormat(fl.LogLevel, fl, customFormats, result);
      }

      // Expressions are filled in only after every rule exists, because a preset's expression must
      // leave out any child key that a custom rule already colours, and those keys are known only
      // once the custom loop has run.
      PredictColumns(presetFormats, customFormats);

      return result;
    }

    internal static ColorPair GetColorPair(ColorSet pal, LogLevel level) {
      switch (level) {
        case LogLevel.None:
          return pal.Info;

        case LogLevel.Debug:
          return pal.Debug;

        case LogLevel.Info:
          return pal.Info;

        case LogLevel.Warn:
          return pal.Warn;

        case LogLevel.Error:
          return pal.Error;

        case LogLevel.Fatal:
          return pal.Fatal;

        case LogLevel.Unknown:
          return pal.Unknown;

        // Any level not listed falls back to the Info colours.
        default:
          return pal.Info;
      }
    }

    /// <summary>
    /// Adjusts expressions to include presets with children not already covered by an expression. This is important for
    /// cases where an expression covers a parent level existing beside a custom expression covering any of the parent's
    /// children.
    /// </summary>
    private void PredictColumns(Dictionary<LogLevelDescriptor, StyleFormatCondition> presetFormats, Dictionary<LogLevelDescriptor, StyleFormatCondition> userFormats) {
      // Keys are compared ignoring case, so a custom key that differs only in case still drops the
      // matching child clause.
      var take = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

      foreach (var up in userFormats) {
        take.Add(up.Key.Key);
      }

      foreach (var pf in presetFormats) {
        pf.Value.Expression = CompileExpression(pf.Key, take);
      }

      foreach (var uf in userFormats) {
        // A custom rule matches only its own key and never its children.
        uf.Value.Expression = string.Format(ExpressionFormat, uf.Key.Key);
      }
    }

    /// <summary>
    /// Accepts a preset to add to an expression and a set of keys that are already covered by custom expressions.
    /// </summary>
    private string CompileExpression(LogLevelDescriptor level, HashSet<string> contains) {
      var builder = new StringBuilder();
      // For example, parent 'A' with children 'A1' and 'A2', and a custom rule on 'A2', gives
      // "[Level] == 'A' OR [Level] == 'A1'".
      builder.AppendFormat(ExpressionFormat, level.Key);

      void AppendChildClause(LogLevelDescriptor child) {
        if (!contains.Contains(child.Key)) {
          builder.AppendFormat(" OR [Level] == '{0}'", child.Key);
        }
      }

      level.Children.ForEach(AppendChildClause);
      return builder.ToString();
    }

    private bool TryAddLevelFormatting(List<LogLevelDescriptor> flo, LogLevel check, ColorPair colors, List<StyleFormatCondition> fmt, Dictionary<LogLevelDescriptor, StyleFormatCondition> chk) {
      LogLevelDescriptor pre = ExtractLevel(flo, check);
      return AddFormat(pre, colors, chk, fmt);
    }

    /// <summary>
    /// Top-level entries are searched before children, and the first match wins. Returns null when
    /// nothing matches, and that level then gets no rule.
    /// </summary>
    private LogLevelDescriptor ExtractLevel(List<LogLevelDescriptor> flo, LogLevel check) {
      foreach (LogLevelDescriptor par in flo) {
        if (par.Level == check) {
          return par;
        }
      }

      foreach (LogLevelDescriptor par in flo) {
        foreach (LogLevelDescriptor chi in par.Children) {
          if (chi.Level == check) {
            return chi;
          }
        }
      }

      return null;
    }

    private bool AddFormat(LogLevelDescriptor lds, ColorPair cp, Dictionary<LogLevelDescriptor, StyleFormatCondition> chk, List<StyleFormatCondition> fmt) {
      if (lds == null) {
        return false;
      }

      StyleFormatCondition fco = new StyleFormatCondition();
      fco.Appearance.Options.UseBackColor = true;
      fco.Appearance.Options.UseForeColor = true;
      fco.ApplyToRow = true;
      fco.Column = _column;
      // The expression stays unset here and is assigned in PredictColumns.
      fco.Condition = FormatConditionEnum.Expression;
      fco.Appearance.ForeColor = cp.ForeColor;
      fco.Appearance.BackColor = cp.BackColor;
      fmt.Add(fco);
      // Adding the same descriptor twice throws ArgumentException.
      chk.Add(lds, fco);
      return true;
    }
  }
}
