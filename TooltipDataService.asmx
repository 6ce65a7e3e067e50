<%@ WebService Class="Asp.netTooltipUsingJqueryUI.TooltipDataService" %>
