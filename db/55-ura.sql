/* Incoming invoices, URA: the payee's country on the payment order that UfkUpis writes (VIR is
   made in 50-kom.sql). */
ALTER TABLE VIR ADD DRZAVA VARCHAR(3);

COMMIT;
