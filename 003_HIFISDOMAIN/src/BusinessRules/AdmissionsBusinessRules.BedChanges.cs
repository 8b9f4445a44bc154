using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;

namespace HIFIS.DOMAIN.BusinessRules
{
	internal partial class AdmissionsBusinessRules : ServiceBusinessRules
	{
		/// <summary>
		/// Closes the stay's open bed record now and adds a new record for the requested bed. The
		/// result is never set to OK here.
		/// </summary>
		internal WCFValidationResult ChangeClientBed(Stay stay, Authentication authentication)
		{
			var result = new WCFValidationResult(false);
			var dataRepoStay = new DataRepository<HIFIS_Stays>(UnitOfWork);
			var dataRepoStayBedHistory = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);
			var stayEntity = dataRepoStay.GetByID(stay.StayID);
			if (!DataObjectValidator.TryValidate(stayEntity, ref result))	return result;
			try
			{
				// Check if the bed is active and is not booked already.			
				if (IsBedBooked(stay.BedID.Value,stay.RoomID, false))
					throw new FaultException("Cannot complete transaction. Someone is already booked into this bed.");
				// Get the current record
				HIFIS_StaysRoomBedsHistory stayBedHistoryEntityToBeRetired = stayEntity.HIFIS_StaysRoomBedsHistory.Where(b => !b.DateEnd.HasValue).FirstOrDefault();
				// Retire the current record
				stayBedHistoryEntityToBeRetired.DateEnd = System.DateTime.Now;
				BaseTableMapper.ToEF(stayBedHistoryEntityToBeRetired, stay, authentication);
				// Create a new record with the bed being changed to
				HIFIS_StaysRoomBedsHistory stayBedHistoryEntityToBeAdded = new HIFIS_StaysRoomBedsHistory();
				stayBedHistoryEntityToBeAdded.StayID = stay.StayID;
				// Add the new record to the client
				stayEntity.HIFIS_StaysRoomBedsHistory.Add(AdmissionsMapper.ToEF_Room_Bed(stayBedHistoryEntityToBeAdded, stay, authentication));
				BaseTableMapper.ToEF(stayBedHistoryEntityToBeAdded, stay, authentication);
				// Add the other data repository ones to their own table
				dataRepoStayBedHistory.Add(stayBedHistoryEntityToBeAdded);
				dataRepoStayBedHistory.Update(stayBedHistoryEntityToBeRetired);
				// Update the stay with the new bed
				dataRepoStay.Update(stayEntity);

				// The retired and new records are saved together. The booked-bed check throws
				// before anything is modified.
				UnitOfWork.SaveChanges();
			}
			catch (System.Exception ex)
			{
				// Failures, including the booked-bed fault, are reported in the result and are not
				// rethrown.
				Helper.FormatErrorMessageValidationResults(ref result, ex);
			}
			return result;
		}

		/// <summary>
		/// Undo the latest service book out of a client
		/// </summary>
		/// <param name="stayId"></param>
		/// <param name="authentication"></param>
		/// <returns></returns>
		internal WCFValidationResult UndoLatestBookOut(int stayId, Authentication authentication)
		{
			var result = new WCFValidationResult(false);
			var stayRepo = new DataRepository<HIFIS_Stays>(UnitOfWork);
			var serviceRepo = new DataRepository<HIFIS_Services>(UnitOfWork);
			var serviceSPProgramRepo = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
			var stayRoomBedHistorRepo = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);
			var stayEntity = stayRepo.GetByID(stayId);
			if (!DataObjectValidator.TryValidate(stayEntity, ref result))
				return result;
			try
			{
				// Nulls sort lowest here, so descending order picks the record with the latest
				// DateEnd and leaves any open record last.
				var bedFromLatestDischargedRecord = stayEntity.HIFIS_StaysRoomBedsHistory.OrderByDescending(h => h.DateEnd).FirstOrDefault();

				// If the bed of the discharged stay bed is no longer active OR has someone booked into it, tell the user
				if (!IsBedActive(bedFromLatestDischargedRecord.BedID.Value) || IsBedBooked(bedFromLatestDischargedRecord.BedID.Value, bedFromLatestDischargedRecord.RoomID, false))
				{
					// Returns before any field is changed, so nothing is pending on the unit of
					// work.
					result.ValidationResultCode = ValidationResultCode.BedConflict;
					result.ValidationMessages.Add("BedConflict");
					return result;
				}

				// Simply null the Date End record
				stayEntity.DateEnd = null;
				stayEntity.ReasonForDischargeID = null;
				stayRepo.Update(stayEntity);
				// Access the NHIS_Services and NHIS_Services_SP_Programs
				var serviceEntity = stayEntity.HIFIS_Services;
				serviceEntity.DateEnd = null;
				serviceRepo.Update(serviceEntity);
				foreach (var i in serviceEntity.HIFIS_Services_SP_Programs)
				{
					i.DateEnd = null;
					serviceSPProgramRepo.Update(i);
				}

				bedFromLatestDischargedRecord.DateEnd = null;
				stayRoomBedHistorRepo.Update(bedFromLatestDischargedRecord);

				//Explicitly update the client's level of housing
				var clientServicesRepo = new DataRepository<HIFIS_Client_Services>(UnitOfWork);
				var clientService = clientServicesRepo
							.Get(null, null, null)
							.Where(cs => cs.ServiceID == serviceEntity.ServiceID)
							.FirstOrDefault();

				// Keep this before the housing update, which receives the same UnitOfWork and only
				// the client ID.
				UnitOfWork.SaveChanges();
				HIFIS.DOMAIN.Classes.Helper.UpdateClientHousingStatus(clientService.ClientID, UnitOfWork, authentication);
			}
			catch (System.Exception ex)
			{
				Helper.FormatErrorMessageValidationResults(ref result, ex);
			}
			return result;
		}

		/// <summary>
		/// Delete stay service
		/// </summary>
		/// <param name="serviceID"></param>
		/// <param name="authentication"></param>
		/// <returns></returns>
		internal WCFValidationResult DeleteStayService(int serviceID, Authentication authentication)
		{
			var result = new WCFValidationResult(false);
			try
			{
				// This method uses its own context, not UnitOfWork, so its SaveChanges commits
				// independently of any pending UnitOfWork changes.
				var context = new HIFISEntities(); 
				// The client ID is read before the Client_Services row is removed below, because
				// it is still needed for the housing update.
				var clientID = context.HIFIS_Client_Services.Where(s => s.ServiceID == serviceID).FirstOrDefault().ClientID;

				var serviceEntity = context.HIFIS_Services.Where(s => s.ServiceID == serviceID).FirstOrDefault();

				// Take the stayID
				var stayID = serviceEntity.HIFIS_Stays.FirstOrDefault().StayID;
				context.HIFIS_StaysRoomBedsHistory.RemoveRange(context.HIFIS_StaysRoomBedsHistory.Where(s => s.StayID == stayID));
				context.HIFIS_Chores.RemoveRange(context.HIFIS_Chores.Where(c => c.StayID == stayID));

				// Take the resServiceID through the stayID entered
				// Also check if the stay service was a confirmation service
				if (context.HIFIS_Stays.Where(s => s.StayID == stayID && s.ReservationID != null).Count() > 0)
				{
					// A stay linked to a reservation also has the reservation's service and its
					// dependent rows deleted.
					var resServiceID = context.HIFIS_Stays.Where(s => s.StayID == stayID).FirstOrDefault().HIFIS_Reservations.ServiceID;

					// Then through the resServiceID, delete those services
					context.HIFIS_StaysRoomBedsHistory.RemoveRange(context.HIFIS_StaysRoomBedsHistory.Where(r => r.HIFIS_Reservations.ServiceID == resServiceID));
					context.HIFIS_Reservations.RemoveRange(context.HIFIS_Reservations.Where(r => r.ServiceID == resServiceID));
					context.HIFIS_Client_Services.RemoveRange(context.HIFIS_Client_Services.Where(s => s.ServiceID == resServiceID));
					context.HIFIS_Services_SP_Programs.RemoveRange(context.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == resServiceID));
					context.HIFIS_Services.RemoveRange(context.HIFIS_Services.Where(s => s.ServiceID == resServiceID));
				}

				context.HIFIS_Stays.RemoveRange(context.HIFIS_Stays.Where(s => s.StayID == stayID));
				context.HIFIS_Client_Services.RemoveRange(context.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
				context.HIFIS_Services_SP_Programs.RemoveRange(context.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
				context.HIFIS_Services.Remove(serviceEntity);

				context.SaveChanges();
				// ObjectID and OK are set only after the deletes are saved.
				result.ObjectID = serviceID;
				result.ValidationResultCode = ValidationResultCode.OK;

				// The housing status is recomputed after the deletes are committed.
				HIFIS.DOMAIN.Classes.Helper.UpdateClientHousingStatus(clientID, UnitOfWork, authentication);
			}
			catch (Exception ex)
			{
				HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
			}
			return result;
		}

		/// <summary>
		/// Trims bed history to the stay's edited dates, then moves the first record's start and,
		/// if given, the last record's end to match.
		/// </summary>
		private void UpdateRoomBedsHistory(Stay stay, HIFIS_Stays stayEntity, Authentication authentication)
		{
			var stayBedHistoryRepo = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);
			// From front end user interface, user can change the DateStart of the service and consequently the DateStart in StaysRoomBedsHistory.
			// Delete all records that fall outside the service's dates.
			var recordsDeleted = GetBedHistoryRecordsToBeDeleted(stay, stayEntity);
			stayBedHistoryRepo.RemoveAll(recordsDeleted);
			var stayBedHistoryEntityFirstRecord = stayEntity.HIFIS_StaysRoomBedsHistory.OrderBy(b => b.DateStart).ThenBy(b => b.DateEnd).FirstOrDefault();
			if (stay.DateEnd.HasValue)//When a stay is updated with an edited date end
			{
				// An open record (null DateEnd) sorts first, so LastOrDefault returns the latest
				// closed record whenever one exists.
				var stayBedHistoryEntityLastRecord = stayEntity.HIFIS_StaysRoomBedsHistory.OrderBy(b => b.DateEnd).ThenBy(b => b.DateStart).LastOrDefault();// This should always the record created upon book out
				// When a single record spans the stay, it takes both the new DateEnd and, below,
				// the new DateStart.
				if (stayBedHistoryEntityFirstRecord.StaysRoomBedsHistoryID != stayBedHistoryEntityLastRecord.StaysRoomBedsHistoryID)
				{
					// Update the last bed occupancy record's DateEnd
					stayBedHistoryEntityLastRecord.DateEnd = stay.DateEnd;
					BaseTableMapper.ToEF(stayBedHistoryEntityLastRecord, stay, authentication);
					stayBedHistoryRepo.Update(stayBedHistoryEntityLastRecord);
				}
				else
					stayBedHistoryEntityFirstRecord.DateEnd = stay.DateEnd;
			}
			// Update the first bed occupancy record with stay provided
			stayBedHistoryEntityFirstRecord.DateStart = stay.DateStart;
			BaseTableMapper.ToEF(stayBedHistoryEntityFirstRecord, stay, authentication);
			stayBedHistoryRepo.Update(stayBedHistoryEntityFirstRecord);
		}

		/// <summary>
		/// This is a internal helper function that allows user to update the stay service
		/// Example Cases: Change Date In, Change Date Out, Change Reason of Discharge
		/// Determines what StaysRoomBedsHistory records to be deleted 
		/// </summary>
		/// <param name="stay"></param>
		/// <returns></returns>
		private List<long> GetBedHistoryRecordsToBeDeleted(Stay stay, HIFIS_Stays stayEntity)
		{
			// These orderings match UpdateRoomBedsHistory, so the record kept here is the one it
			// later treats as first or last. In case 3, a stay with no DateEnd makes the second
			// test compare DateStart with itself, so only records ending before the new DateStart
			// are selected.
			var earliestRecord = stayEntity.HIFIS_StaysRoomBedsHistory.OrderBy(b => b.DateStart).ThenBy(b => b.DateEnd).FirstOrDefault();
			var latestRecord = stayEntity.HIFIS_StaysRoomBedsHistory.OrderBy(b => b.DateEnd).ThenBy(b => b.DateStart).LastOrDefault();

			// Case 1: Stay.DateEnd here is before earliestRecord.DateStart, it means we want to update a client in the past (liek a service that came and gone)
			// Grab all other records except the particular first record id
			if (stay.DateEnd != null && stay.DateEnd < earliestRecord.DateStart)// Updating a client in the past
			{
				// Case 1 keeps only the earliest record. For example, if history starts on the
				// 10th and the new DateEnd is the 5th, every other record is deleted.
				return stayEntity.HIFIS_StaysRoomBedsHistory.Where(b => b.StaysRoomBedsHistoryID != earliestRecord.StaysRoomBedsHistoryID).Select(b => b.StaysRoomBedsHistoryID).ToList();
			}
			// Case 2/3: Updating either
			// Case 2: Stay.DateStart must come after latestRecord's DateEnd, because it's inconceivable otherwise and it's problematic for updating book-ins and book-outs.
			// Grab all other records except the particular last record id
			if (stay.DateEnd != null && stay.DateStart > latestRecord.DateEnd)// Updating a bed occupancy's book out time such that it occurs after its current book in time
			{
				// Case 2 keeps only the latest record. It applies only when DateEnd is set and the
				// new DateStart is later than the latest record's DateEnd.
				return stayEntity.HIFIS_StaysRoomBedsHistory.Where(b => b.StaysRoomBedsHistoryID != latestRecord.StaysRoomBedsHistoryID).Select(b => b.StaysRoomBedsHistoryID).ToList();
			}
			else
			{
				// Case 3: Stay updates don't fall into Case 1,2 above.. 
				// Either just an update to its reason of discharge or other cases where should never happen.
				// Retrieve all records except the record ranges that were specified in the service update.

				//		>				later than DateEnd?					Older than DateStart? 
				// e.g.	3000-01-01	O			FALSE						FALSE
				// e.g.	3000-01-01	U			3000-01-01					FALSE
				// e.g.	3000-01-01				3000-01-02					3000-01-01 (signal first record's replacement)
				// e.g.	3000-01-02				FALSE						3000-01-02
				// e.g.	3000-01-02				3000-01-01					3000-01-02
				// e.g.	3000-01-02				3000-01-02					3000-01-02
				// O means OR, U mean Union
				return stayEntity.HIFIS_StaysRoomBedsHistory.Where
					(b => b.DateEnd < stay.DateStart || (b.DateStart > (stay.DateEnd == null ? b.DateStart : stay.DateEnd))
				)
				.Select(b => b.StaysRoomBedsHistoryID)
				.ToList();
			}
		}
	}
}
