/*
 * Turns a set of level colours into DevExpress grid format conditions that colour whole rows by
 * their Level value. BuildConditions first looks up the preset level descriptors for the
 * configured key. It then creates one condition per standard level found and one per custom
 * colour. Only after all conditions exist does it write their filter expressions. A preset's
 * expression also matches those of its child levels that no custom colour claims, so custom
 * colours take over those children.
 */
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
    /// <summary>
    /// Read once, when the type is first used, and shared by every builder.
    /// </summary>
    private static readonly AppSettings _settings = AppSettings.Current;
    private readonly GridColumn _column;
    /// <summary>
    /// Passed to GetLevels to choose which preset level list the conditions are built from.
    /// </summary>
    private readonly string[] _presetKey;
    /// <summary>
    /// Filter template comparing the Level field to one key; the key is inserted as given, between
    /// single quotes.
    /// </summary>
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

      // Without a column there is nothing to attach to, so no conditions are made and the settings
      // are not read.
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
      // None reuses the Info colours, matching GetColorPair.
      TryAddLevelFormatting(presets, LogLevel.None, colors.Info, result, presetFormats);
      TryAddLevelFormatting(presets, LogLevel.Unknown, colors.Unknown, result, presetFormats);

      // Custom colours carry their own descriptor, so they skip the preset lookup.
      foreach (var custom in colors.CustomColors) {
        AddFormat(custom.LogLevel, custom, customFormats, result);
      }

      // Conditions so far have no expression; setting it here changes the same objects already
      // held in result.
      PredictColumns(presetFormats, customFormats);

      return result;
    }

    /// <summary>
    /// Maps a level to its colours; None and any value not listed fall back to Info.
    /// </summary>
    internal static ColorPair GetColorPair(ColorSet colors, LogLevel level) {
      switch (level) {
        case LogLevel.None:
          return colors.Info;

        case LogLevel.Debug:
          return colors.Debug;

        case LogLevel.Info:
          return colors.Info;

        case LogLevel.Warn:
          return colors.Warn;

        case LogLevel.Error:
          return colors.Error;

        case LogLevel.Fatal:
          return colors.Fatal;

        case LogLevel.Unknown:
          return colors.Unknown;

        default:
          return colors.Info;
      }
    }

    /// <summary>
    /// Adjusts expressions to include presets with children not already covered by an expression. This is important for
    /// cases where an expression covers a parent level existing beside a custom expression covering any of the parent's
    /// children.
    /// </summary>
    private void PredictColumns(Dictionary<LogLevelDescriptor, StyleFormatCondition> presetFormats, Dictionary<LogLevelDescriptor, StyleFormatCondition> userFormats) {
      // Case-insensitive, so a custom key "warn" also hides a preset child "WARN".
      var customKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

      foreach (var userFormat in userFormats) {
        customKeys.Add(userFormat.Key.Key);
      }

      foreach (var presetFormat in presetFormats) {
        presetFormat.Value.Expression = CompileExpression(presetFormat.Key, customKeys);
      }

      foreach (var userFormat in userFormats) {
        // Custom conditions match only their own key, never children.
        userFormat.Value.Expression = string.Format(ExpressionFormat, userFormat.Key.Key);
      }
    }

    /// <summary>
    /// Accepts a preset to add to an expression and a set of keys that are already covered by custom expressions.
    /// </summary>
    private string CompileExpression(LogLevelDescriptor level, HashSet<string> customKeys) {
      var builder = new StringBuilder();
      builder.AppendFormat(ExpressionFormat, level.Key);

      // Example: preset "E" with children "E1" and "E2", and a custom colour for "e2", gives
      // "[Level] == 'E' OR [Level] == 'E1'".
      void AppendChildClause(LogLevelDescriptor child) {
        if (!customKeys.Contains(child.Key)) {
          builder.AppendFormat(" OR [Level] == '{0}'", child.Key);
        }
      }

      // Only direct children are added; grandchildren get no clause.
      level.Children.ForEach(AppendChildClause);
      return builder.ToString();
    }

    /// <summary>
    /// Returns false and adds nothing when the level is absent from the presets.
    /// </summary>
    private bool TryAddLevelFormatting(List<LogLevelDescriptor> levels, LogLevel check, ColorPair colors, List<StyleFormatCondition> conditions, Dictionary<LogLevelDescriptor, StyleFormatCondition> conditionsByLevel) {
      LogLevelDescriptor level = ExtractLevel(levels, check);
      return AddFormat(level, colors, conditionsByLevel, conditions);
    }

    /// <summary>
    /// Top-level descriptors win over children with the same level. The search goes one level deep
    /// and returns null when nothing matches.
    /// </summary>
    private LogLevelDescriptor ExtractLevel(List<LogLevelDescriptor> levels, LogLevel check) {
      foreach (LogLevelDescriptor parent in levels) {
        if (parent.Level == check) {
          return parent;
        }
      }

      foreach (LogLevelDescriptor parent in levels) {
        foreach (LogLevelDescriptor child in parent.Children) {
          if (child.Level == check) {
            return child;
          }
        }
      }

      return null;
    }

    private bool AddFormat(LogLevelDescriptor level, ColorPair colors, Dictionary<LogLevelDescriptor, StyleFormatCondition> conditionsByLevel, List<StyleFormatCondition> conditions) {
      if (level == null) {
        return false;
      }

      StyleFormatCondition condition = new StyleFormatCondition();
      condition.Appearance.Options.UseBackColor = true;
      condition.Appearance.Options.UseForeColor = true;
      condition.ApplyToRow = true;
      condition.Column = _column;
      condition.Condition = FormatConditionEnum.Expression;
      condition.Appearance.ForeColor = colors.ForeColor;
      condition.Appearance.BackColor = colors.BackColor;
      conditions.Add(condition);
      // Keyed by descriptor, so the same descriptor arriving twice makes Dictionary.Add throw.
      // This can happen when two levels resolve to one entry.
      conditionsByLevel.Add(level, condition);
      return true;
    }
  }
}
