/*
 * Builds the app's MauiApp. It registers the UI libraries, the icon font and a custom Shell
 * handler, then fills the service container from which the pages, view models and services are
 * resolved.
 */
using CommunityToolkit.Maui;
using Mopups.Hosting;
using TALLEVIOMobile.Infrastructure.Interfaces;
using TALLEVIOMobile.Infrastructure.Services;
using UraniumUI;
using BelviNix.Core.Abstractions.Services;
using BelviNix.Core.Helpers;
using BelviNix.Core.Interfaces;
using BelviNix.Core.Preparer;
using BelviNix.Core.Services;
using BelviNix.Core.Services.Data;
using BelviNix.Core.Services.Questionnaire;
using BelviNix.Core.ViewModels;
using BelviNix.Pages;
using BelviNix.Platforms.Android;
using BelviNix.Services;

namespace BelviNix;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit()
            .ConfigureMopups()
            .UseUraniumUI()
            .UseUraniumUIMaterial()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("materialdesignicons-webfont.ttf", "MaterialDesignIcons");
            })
            .ConfigureMauiHandlers(handlers =>
            {
                // Every Shell is drawn by CustomShellRenderer in place of the default handler.
                handlers.AddHandler(typeof(Shell), typeof(CustomShellRenderer));
            })
            // The effects factory, through which a layout's PlatformSafeAreaMarginEffect attaches;
            // a platform effect needs no routing effect registered.
            .ConfigureEffects(null);

        var services = builder.Services;

        // Singletons give one shared instance for the app's lifetime, so every page and view model
        // sees the same storage, data and sync state.
        services.AddSingleton<ITallevioCrashlyticsService, TallevioCrashlyticsService>();
        // Storage and the database are built by factories, because their files need paths:
        // settings.json in the app's data directory and rai.db3 at the path RaiConstants gives.
        services.AddSingleton<ILocalStorageService>(_ =>
            new LocalStorageService(Path.Combine(FileSystem.AppDataDirectory, "settings.json")));
        services.AddSingleton<IDatabaseService>(_ =>
            new DatabaseService(RaiConstants.DatabasePath("rai.db3"), DataBaseHelper.GetAllModelTypes()));

        services.AddSingleton<ISettingsService, SettingsService>();
        services.AddSingleton<IStaffDataProviderService, StaffDataProviderService>();
        services.AddSingleton<IClientDataProviderService, ClientDataProviderService>();
        services.AddSingleton<IQuestionnaireService, QuestionnaireService>();
        services.AddSingleton<IRaiDataService, RaiDataService>();
        services.AddSingleton<IRaiNetworkDataService, RaiNetworkDataService>();
        services.AddSingleton<ISyncService, SyncService>();
        services.AddSingleton<ISystemSettingsService, SystemSettingsService>();

        // Each preparer is registered under its concrete class, so it can be asked for by that
        // class.
        services.AddSingleton<QuestionnaireAdminPreparer>();
        services.AddSingleton<QuestionnaireAdminPreparerV3>();
        services.AddSingleton<QuestionnaireMdsPreparer>();
        services.AddSingleton<QuestionnaireMdsPreparerV3>();
        services.AddSingleton<QuestionnaireMhPreparer>();
        services.AddSingleton<QuestionnaireHwPreparer>();
        services.AddSingleton<IQuestionnairePreparerFactory, QuestionnairePreparerFactory>();

        services.AddSingleton<ITallevioDialogService, TallevioDialogService>();
        services.AddSingleton<IToastService, ToastService>();

        // View models and pages are transient. Each resolution creates a new page with a new view
        // model, while the singleton services they take stay shared.
        services.AddTransient<LoginViewModel>();
        services.AddTransient<MainViewModel>();
        services.AddTransient<SurveyTypesViewModel>();
        services.AddTransient<SurveyAssessmentViewModel>();
        services.AddTransient<SurveyViewModel>();

        services.AddTransient<LoginPage>();
        services.AddTransient<MainPage>();
        services.AddTransient<SurveyTypesPage>();
        services.AddTransient<SurveyAssessmentPage>();
        services.AddTransient<SurveyPage>();

        return builder.Build();
    }
}
